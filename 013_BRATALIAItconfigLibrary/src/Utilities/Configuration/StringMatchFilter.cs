/*
 * Describes a filter that matches a piece of text, taken from the first stringToMatch element
 * under the filter or passed in directly.
 */
using System;
using System.Xml;

namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
	/// <summary>
	/// Summary description for StringMatchFilter.
	/// </summary>
	internal class StringMatchFilter : Filter
	{
		private string m_strToMatch;

		public StringMatchFilter( XmlElement elem )
		{
			if( elem == null )
			{
				throw new ArgumentNullException( "elem" );
			}

			this.FilterType = FilterType.StringMatchFilter;

			XmlNodeList stringToMatchElements = elem.GetElementsByTagName( "stringToMatch", elem.NamespaceURI ); 
			// Without a stringToMatch element the text stays null rather than empty.
			if( stringToMatchElements.Count > 0 )
			{
				XmlElement stringToMatchElement = (XmlElement)stringToMatchElements[0];
				// The element is found within the filter's namespace, but its value attribute is
				// read without one.
				m_strToMatch = stringToMatchElement.GetAttribute( "value" );
			}
		}

		public StringMatchFilter( string toMatch )
		{
			this.FilterType = FilterType.StringMatchFilter;
			m_strToMatch = toMatch;
		}

		public string StringToMatch
		{
			get{ return m_strToMatch; }
			set{ m_strToMatch = value; }
		}
	}
}
