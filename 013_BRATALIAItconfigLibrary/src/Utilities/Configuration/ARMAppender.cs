/*
 * Builds an appender description whose extra settings are an agent, application name, group name,
 * a single transaction flag and a list of referenced appender names. The XML constructor lets the
 * base read name, filters and layout first, then searches every descendant of the element for the
 * extra settings, taking the value attribute of the first match for each. The second constructor
 * builds the same object from plain values, with an empty layout pattern. The properties expose
 * the parsed values for editing.
 */
using System;
using System.Collections;
using System.Xml;

namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
	internal class ARMAppender : Appender
	{
		private string m_strAgent = string.Empty;
		private string m_strAppName = string.Empty;
		private string m_strGroupName = string.Empty;
		private bool m_bTranFlags;
		private ArrayList m_arrAppenderRefs;

		/// <summary>
		/// The base constructor runs first, so a null element or a missing name attribute fails
		/// there before any of this code runs.
		/// </summary>
		public ARMAppender( XmlElement elem ) : base( elem )
		{
			if( elem == null )
			{
				throw new ArgumentNullException( "elem" );
			}

			// The base constructor leaves the type at its default, so each subclass sets its own
			// kind here.
			this.AppenderType = BRATALIA.Itconfig.Library.Utilities.Configuration.AppenderType.ARMAppender;

			// grab the Agent string
			XmlNodeList agentNodes = elem.GetElementsByTagName( "Agent" );
			if( agentNodes.Count > 0 )
			{
				// The first matching element must carry a value attribute; if it has none the
				// indexer gives null and reading Value throws.
				m_strAgent = agentNodes[0].Attributes["value"].Value;
			}

			// grab the AppName string
			agentNodes = elem.GetElementsByTagName( "AppName" );
			if( agentNodes.Count > 0 )
			{
				this.m_strAppName = agentNodes[0].Attributes["value"].Value;
			}

			// grab the GroupName string
			agentNodes = elem.GetElementsByTagName( "GroupName" );
			if( agentNodes.Count > 0 )
			{
				m_strGroupName = agentNodes[0].Attributes["value"].Value;
			}

			// grab the TranFlags string
			agentNodes = elem.GetElementsByTagName( "TranFlags" );
			if( agentNodes.Count > 0 )
			{
				string strFlags = agentNodes[0].Attributes["value"].Value;
				// Only the exact text "0x00000001" sets the flag; "0x1", "1" or "true" all give
				// false.
				if( strFlags == "0x00000001" )
				{
					m_bTranFlags = true;
				}
				else
				{
					m_bTranFlags = false;
				}
			}
			else
			{
				m_bTranFlags = false;
			}

			// grab the appender-refs
			XmlNodeList appenderRefs = elem.GetElementsByTagName( "appender-ref", elem.NamespaceURI );
			m_arrAppenderRefs = new ArrayList();
			foreach( XmlNode appenderRef in appenderRefs )
			{
				XmlElement appenderEle = (XmlElement)appenderRef;
				string strAppenderRef = appenderEle.GetAttribute( "ref", appenderEle.NamespaceURI );
				// Elements without a ref attribute give an empty string and are skipped;
				// duplicates are kept in document order.
				if( strAppenderRef != null && strAppenderRef.Length > 0 )
				{
					m_arrAppenderRefs.Add( strAppenderRef );
				}
			}
		}

		public ARMAppender( string name, string agent, string appname, string groupname, bool tranflag, ArrayList appenderRefs ) : base( name, string.Empty )
		{
			m_strAgent = agent;
			m_strAppName = appname;
			m_strGroupName = groupname;
			m_bTranFlags = tranflag;
			if( appenderRefs != null )
			{
				// The caller's list is kept by reference, so later changes to it show through
				// AppenderRefs.
				m_arrAppenderRefs = appenderRefs;
			}
			else
			{
				m_arrAppenderRefs = new ArrayList();
			}
			this.AppenderType = BRATALIA.Itconfig.Library.Utilities.Configuration.AppenderType.ARMAppender;
		}

		#region Properties
		public string Agent
		{
			get{ return m_strAgent; }
			set{ m_strAgent = value; }
		}
		public string AppName
		{
			get{ return m_strAppName; }
			set{ m_strAppName = value; }
		}
		public string GroupName
		{
			get{ return m_strGroupName; }
			set{ m_strGroupName = value; }
		}
		public bool TranFlags
		{
			get{ return m_bTranFlags; }
			set{ m_bTranFlags = value; }
		}
		/// <summary>
		/// Returns the live list, so callers add or remove references directly and no setter is
		/// needed.
		/// </summary>
		public ArrayList AppenderRefs
		{
			get{ return m_arrAppenderRefs; }
		}
		#endregion

	}
}
