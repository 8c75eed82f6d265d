/*
 * Models a rolling file appender on top of FileAppender, adding a maximum file size and a count of
 * size-based backups. Both are kept as raw strings, read from the value attributes of direct child
 * elements or supplied by the caller. They are exposed through read-write properties with no
 * validation.
 */
namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
    using System;
    using System.Xml;
    /// <summary>
    /// RollingFileAppender is a class that abstracts a log4net RollingFileAppender
    /// </summary>
    internal class RollingFileAppender : FileAppender
    {
        private string m_strMaximumFileSize = string.Empty;
        private string m_strMaxSizeRollBackups = string.Empty;

        public RollingFileAppender(XmlElement elem) : base (elem)
        {
            if(elem == null)
                throw new ArgumentNullException("elem");

            AppenderType = AppenderType.RollingFileAppender;
            // Only direct children are examined. Nodes that are not elements, such as comments or
            // whitespace, fail the as-cast below and are skipped.
            XmlNodeList selection = elem.ChildNodes;
            foreach(XmlNode childNode in selection)
            {
                XmlElement childElement = childNode as XmlElement;
                if(childElement != null)
                {
                    // Names are compared exactly and case-sensitively. If a name repeats, the last
                    // occurrence wins, and a missing value attribute gives an empty string from
                    // GetAttribute.
                    if(childElement.Name == "maxSizeRollBackups")
                    {
                        m_strMaxSizeRollBackups = childElement.GetAttribute("value");
                    }
                    else if(childElement.Name == "maximumFileSize")
                    {
                        m_strMaximumFileSize = childElement.GetAttribute("value");
                    }
                }
            }
        }

        /// <summary>
        /// Size and backup values are stored as given, with no parsing into numbers.
        /// </summary>
        public RollingFileAppender(string name, string patternLayout, 
            string fileName, bool appendToFile, bool useMinimalLocking,
            string maximumFileSize, string maxSizeRollBackups)
            : base(name, patternLayout, fileName, appendToFile, useMinimalLocking)
        {
            m_strMaximumFileSize = maximumFileSize;
            m_strMaxSizeRollBackups = maxSizeRollBackups;
            AppenderType = AppenderType.RollingFileAppender;
        }

        public string MaxSizeRollBackups
        {
            get { return m_strMaxSizeRollBackups; }
            set { m_strMaxSizeRollBackups = value; }
        }
        
        public string MaximumFileSize
        {
            get { return m_strMaximumFileSize; }
            set { m_strMaximumFileSize = value; }
        }
    }
}
