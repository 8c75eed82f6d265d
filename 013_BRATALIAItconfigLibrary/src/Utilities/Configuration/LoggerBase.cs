/*
 * Holds the settings loggers share: a level and the list of appender names the logger writes to.
 * The XML constructor reads both from the element, and the plain constructor takes only a level
 * and starts with an empty list. Logger builds on this class.
 */
using System;
using System.Collections;
using System.Xml;

namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
	/// <summary>
	/// Summary description for LoggerBase.
	/// </summary>
	internal class LoggerBase
	{
		private string m_strLevel;
		private ArrayList m_arrAppenderRefs;

        public LoggerBase(XmlElement elem)
        {
            if (elem == null)
            {
                throw new ArgumentNullException("elem");
            }

            // Grab the level
            XmlNodeList levelElements = elem.GetElementsByTagName("level", elem.NamespaceURI);
            if (levelElements.Count > 0)
            {
                XmlElement levelElement = (XmlElement)levelElements[0];
                m_strLevel = levelElement.GetAttribute("value", elem.NamespaceURI);
            }

            // Grab the appender refs
            XmlNodeList appenderRefs = elem.GetElementsByTagName("appender-ref", elem.NamespaceURI);
            m_arrAppenderRefs = new ArrayList();
            foreach (XmlNode appenderRef in appenderRefs)
            {
                XmlElement appenderEle = (XmlElement)appenderRef;
                string strAppenderRef = appenderEle.GetAttribute("ref", appenderEle.NamespaceURI);
                // A missing ref attribute comes back as an empty string and is skipped; repeated
                // names are each added.
                if (strAppenderRef != null && strAppenderRef.Length > 0)
                {
                    m_arrAppenderRefs.Add(strAppenderRef);
                }
            }
        }

        public LoggerBase( string level )
        {
            m_strLevel = level;
            m_arrAppenderRefs = new ArrayList();
        }

        public string Level
        {
            get { return m_strLevel; }
            set { m_strLevel = value; }
        }

        /// <summary>
        /// The live list is returned, so callers change references by editing it.
        /// </summary>
        public ArrayList AppenderRefs
        {
            get { return m_arrAppenderRefs; }
        }
	}
}
