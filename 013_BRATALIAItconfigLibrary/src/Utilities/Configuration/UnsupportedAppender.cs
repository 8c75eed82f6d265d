/*
 * Wraps an appender of a kind not modelled here, keeping the raw XML so it can be carried through
 * unchanged.
 */
using System.Xml;

namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
	/// <summary>
	/// Summary description for UnsupportedAppender.
	/// </summary>
	internal class UnsupportedAppender : Appender
	{
		private XmlElement m_xmlElement;
		/// <summary>
		/// The base still parses name, filters and layout, so a null element or a missing name
		/// throws there.
		/// </summary>
		public UnsupportedAppender( XmlElement elem ) : base( elem )
		{
			this.AppenderType = BRATALIA.Itconfig.Library.Utilities.Configuration.AppenderType.UnsupportedAppender;
			m_xmlElement = elem;
		}

		public XmlElement XmlElement
		{
			get{ return m_xmlElement; }
		}
	}
}
