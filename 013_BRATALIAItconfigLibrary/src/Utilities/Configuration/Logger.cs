/*
 * Describes a named logger: the base reads its level and appender references, and this class adds
 * the name and the additivity flag, exposed as InheritParentLoggers.
 */
using System;
using System.Xml;

namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
	/// <summary>
	/// Summary description for Logger.
	/// </summary>
	internal class Logger : LoggerBase
	{
		private string m_strName;
		private bool m_bAdditivity;

		public Logger( XmlElement elem ) : base( elem )
		{
			if( elem == null )
			{
				throw new ArgumentNullException( "elem" );
			}

			// Grab the name
			m_strName = elem.GetAttribute( "name", elem.NamespaceURI );

			// Grab the Additivity
			string strAdditivity = elem.GetAttribute( "additivity", elem.NamespaceURI );
			// A missing or empty additivity attribute means true.
			if( strAdditivity == null || strAdditivity.Length == 0 )
			{
				m_bAdditivity = true;
			}
			else if( strAdditivity == "true" )
			{
				m_bAdditivity = true;
			}
			else if( strAdditivity == "false" )
			{
				m_bAdditivity = false;
			}
		}

		/// <summary>
		/// Built from plain values, the logger starts with no appender references.
		/// </summary>
		public Logger( string name, string level, bool inheritParentLoggers ) : base( level )
		{
			m_strName = name;
			m_bAdditivity = inheritParentLoggers;
		}

		public string Name
		{
			get{ return m_strName; }
			set{ m_strName = value; }
		}

		public bool InheritParentLoggers
		{
			get{ return m_bAdditivity; }
			set{ m_bAdditivity = value; }
		}
	}
}
