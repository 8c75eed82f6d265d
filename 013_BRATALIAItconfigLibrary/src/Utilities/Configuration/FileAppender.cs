/*
 * Describes a file appender: the target file name, whether to append to an existing file, and
 * whether minimal locking is used. The XML constructor lets the base read name, filters and
 * layout, then walks only the direct child elements and matches them by exact qualified name. The
 * second constructor takes every value directly.
 */
using System;
using System.Xml;

namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
	internal class FileAppender : Appender
	{
		private string m_strFileName = string.Empty;
		private bool m_bAppend;
		private bool m_bMinimalLocking;

		public FileAppender( XmlElement elem ) : base( elem )
		{
			if( elem == null )
			{
				throw new ArgumentNullException( "elem" );
			}

			this.AppenderType = BRATALIA.Itconfig.Library.Utilities.Configuration.AppenderType.FileAppender;

			// Now grab the rest of the info
			XmlNodeList childNodes = elem.ChildNodes;
			if( childNodes.Count > 0  )
			{
				// Only direct children are read, so settings nested deeper are ignored, and a
				// repeated setting overwrites the earlier one.
				foreach( XmlNode childNode in childNodes )
				{
					if( childNode is XmlElement)
					{
						// Grab the file name
						XmlElement childElem = (XmlElement)childNode;

						if( childElem.Name == "file" )
						{
							m_strFileName = childElem.GetAttribute( "value", elem.NamespaceURI );
						}
						else if( childElem.Name == "appendToFile" )
						{
							string strAppend = childElem.GetAttribute( "value", elem.NamespaceURI );
							// bool.Parse accepts only "true" or "false" (any case); a missing
							// value attribute gives an empty string and throws FormatException.
							this.m_bAppend = bool.Parse( strAppend );
						}
						else if( childElem.Name == "lockingModel" )
						{
							string strLockingModelType = childElem.GetAttribute( "type", elem.NamespaceURI );
							// A type such as "log4net.Appender.FileAppender+MinimalLock" sets
							// minimal locking; any other locking model, or no lockingModel
							// element, leaves it false.
							this.m_bMinimalLocking = strLockingModelType.EndsWith( "MinimalLock" );
						}
					}
				}
			}
		}

		public FileAppender( string name, string patternLayout, string fileName, bool appendToFile, bool useMinimalLocking ) : base( name, patternLayout )
		{
			m_strFileName = fileName;
			m_bAppend = appendToFile;
			m_bMinimalLocking = useMinimalLocking;

			this.AppenderType = BRATALIA.Itconfig.Library.Utilities.Configuration.AppenderType.FileAppender;
		}

		#region Properties
		public bool AppendToFile
		{
			get{ return m_bAppend; }
			set{ m_bAppend = value; }
		}

		public bool UseMinimalLocking
		{
			get{ return m_bMinimalLocking; }
			set{ m_bMinimalLocking = value; }
		}

		public string FileName
		{
			get{ return m_strFileName; }
			set{ m_strFileName = value; }
		}
		#endregion
	}
}
