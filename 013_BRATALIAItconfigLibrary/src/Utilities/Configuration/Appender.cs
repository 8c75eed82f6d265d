/*
 * Holds the settings every appender description shares: a required name, a filter collection and
 * an optional pattern layout. The XML constructor reads the name, hands any filter elements to
 * FilterCollection.ParseFilters, and reads a conversion pattern only when the first layout element
 * names the pattern layout type. Subclasses call this constructor first and then set AppenderType
 * and read their own settings.
 */
using System;
using System.Xml;

namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
	internal class Appender
	{
		private string m_strPatternLayout = string.Empty;
		private string m_strName = string.Empty;
		private AppenderType m_appenderType;
		private FilterCollection m_filterCollection;

		public Appender( XmlElement elem )
		{
			if( elem == null )
			{
				throw new ArgumentNullException( "elem" );
			}

			// Name
			m_strName = elem.GetAttribute( "name" );
			// An appender without a name cannot be referenced, so a missing or empty name
			// attribute aborts parsing with a bare XmlException.
			if( m_strName == null  ||  m_strName.Length == 0  )
			{
				throw new XmlException();
			}

			// Check filters
			XmlNodeList filterElements = elem.GetElementsByTagName( "filter" ); 
			if( filterElements.Count > 0 )
			{
				m_filterCollection = new FilterCollection();
				m_filterCollection.ParseFilters( filterElements );
			}
			else
			{
				// A collection is created even with no filters, so Filters is never null.
				m_filterCollection = new FilterCollection();
			}

            // Now grab any layout
            XmlNodeList layoutElems = elem.GetElementsByTagName("layout", elem.NamespaceURI);
            if (layoutElems.Count > 0)
            {
                XmlElement layoutElem = (XmlElement)layoutElems[0];
                string strType = layoutElem.GetAttribute("type", elem.NamespaceURI);
                if (strType.Length > 0)
                {
                    // Only support one layout right now!
                    if ((strType == "log4net.Layout.PatternLayout"))
                    {
                        XmlNodeList conversionPatternElems = layoutElem.GetElementsByTagName("conversionPattern", elem.NamespaceURI);
                        if (conversionPatternElems.Count > 0)
                        {
                            XmlElement patternEle = (XmlElement)conversionPatternElems[0];
                            this.m_strPatternLayout = patternEle.GetAttribute("value", elem.NamespaceURI);
                        }
                    }
                }
            }
		}

		public Appender( string name, string patternLayout )
		{
			m_strPatternLayout = patternLayout;
			m_strName = name;
			m_filterCollection = new FilterCollection();
		}

		/// <summary>
		/// Leaves the name and layout empty and AppenderType at its default; callers must fill them
		/// in.
		/// </summary>
		public Appender(  )
		{
			m_filterCollection = new FilterCollection();
		}

		public string PatternLayout
		{
			get{ return m_strPatternLayout; }
			set{ m_strPatternLayout = value;}
		}

		public string Name
		{
			get{ return m_strName; }
			set{ m_strName = value; }
		}

		public FilterCollection Filters
		{
			get{ return m_filterCollection; }
		}

		public AppenderType AppenderType
		{
			get{ return m_appenderType; }
			set{ m_appenderType = value; }
		}


	}
}
