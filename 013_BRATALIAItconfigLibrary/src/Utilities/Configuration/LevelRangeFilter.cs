/*
 * Describes a filter bounded by a minimum and a maximum logging level, each kept as raw text with
 * no check that the minimum sits below the maximum.
 */
using System;
using System.Xml;

namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
	/// <summary>
	/// Summary description for LevelRangeFilter.
	/// </summary>
	internal class LevelRangeFilter : Filter
	{
		private string m_strLevelMin;
		private string m_strLevelMax;

		public LevelRangeFilter( XmlElement elem )
		{
			if( elem == null )
			{
				throw new ArgumentNullException( "elem" );
			}

			this.FilterType = FilterType.LevelRangeFilter;

			// Only direct children are examined, matched by exact qualified name; a repeated
			// levelMin or levelMax overwrites the earlier value.
			XmlNodeList childNodes = elem.ChildNodes;
			foreach( XmlNode childNode in childNodes )
			{
				if( childNode is XmlElement)
				{
					XmlElement childElem = (XmlElement)childNode;

					if( childElem.Name == "levelMin" )
					{
						// A bound with no matching child stays null, so callers must allow for a
						// range open on one or both ends.
						m_strLevelMin = childElem.GetAttribute( "value" );
					}
					else if( childElem.Name == "levelMax" )
					{
						m_strLevelMax = childElem.GetAttribute( "value" );
					}
				}
			}
		}

		public LevelRangeFilter( string levelMin, string levelMax )
		{
			this.FilterType = FilterType.LevelRangeFilter;
			m_strLevelMin = levelMin;
			m_strLevelMax = levelMax;
		}

		public string LevelMin
		{
			get{ return m_strLevelMin; }
			set{ m_strLevelMin = value; }
		}

		public string LevelMax
		{
			get{ return m_strLevelMax; }
			set{ m_strLevelMax = value; }
		}
	}
}
