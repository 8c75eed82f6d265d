/*
 * Describes a filter that matches one logging level, kept as the raw text of the level name.
 */
using System;
using System.Xml;

namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
	/// <summary>
	/// Summary description for LevelMatchFilter.
	/// </summary>
	internal class LevelMatchFilter : Filter
	{
		private string m_strLevelToMatch;

		public LevelMatchFilter( XmlElement elem )
		{
			if( elem == null )
			{
				throw new ArgumentNullException( "elem" );
			}

			this.FilterType = FilterType.LevelMatchFilter;

			// Only the first levelToMatch element anywhere under the filter is used; without one,
			// LevelToMatch stays null.
			XmlNodeList levelToMatchElements = elem.GetElementsByTagName( "levelToMatch", elem.NamespaceURI ); 
			if( levelToMatchElements.Count > 0 )
			{
				XmlElement levelToMatchElem = (XmlElement)levelToMatchElements[0];
				// The element is looked up in the filter's namespace, but the attribute is read
				// without a namespace.
				m_strLevelToMatch = levelToMatchElem.GetAttribute( "value" );
			}			
		}

		public LevelMatchFilter( string levelToMatch )
		{
			this.FilterType = FilterType.LevelMatchFilter;
			m_strLevelToMatch = levelToMatch;
		}

		public string LevelToMatch
		{
			get{ return m_strLevelToMatch; }
			set{ m_strLevelToMatch = value; }
		}
	}
}
