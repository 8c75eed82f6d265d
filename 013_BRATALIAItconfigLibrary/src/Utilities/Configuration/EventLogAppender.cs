/*
 * Models an event-log appender. It keeps an event source name, taken either from the first
 * applicationName element under the given XML element or passed in directly, next to the name and
 * layout handled by the Appender base.
 */
namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
    using System;
    using System.Xml;

    /// <summary>
    /// EventLogAppender is a class that abstracts a log4net EventLogAppender
    /// </summary>
    internal class EventLogAppender : Appender
    {
        private string m_strEventSource = string.Empty;

        public EventLogAppender(XmlElement elem) : base (elem)
        {
            if(elem == null)
                throw new ArgumentNullException("elem");
            
            AppenderType = AppenderType.EventLogAppender;
            // GetElementsByTagName searches all descendants, not only direct children. Just the
            // first match is read, and when there is none the event source stays an empty string.
            XmlNodeList xmlNodes = elem.GetElementsByTagName("applicationName");
            if(xmlNodes.Count > 0)
            {
                m_strEventSource = xmlNodes[0].Attributes["value"].Value;
            }
        }

        public EventLogAppender(string name, string patternLayout, string eventSource) : base (name, patternLayout)
        {
            m_strEventSource = eventSource;
            AppenderType = AppenderType.EventLogAppender;
        }

        public string EventSource
        {
            get { return m_strEventSource; }
            set { m_strEventSource = value; }
        }
    }
}
