/*
 * Wraps a filter of a kind not modelled here, keeping its raw XML element.
 */
using System.Xml;

namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
	/// <summary>
	/// Summary description for UnsupportedFilter.
	/// </summary>
	internal class UnsupportedFilter : Filter
	{
		private XmlElement m_xmlElement;

		/// <summary>
		/// No null check is made here, so a null element is simply stored.
		/// </summary>
		public UnsupportedFilter( XmlElement elem )
		{
			this.FilterType = FilterType.UnsupportedFilter;
			m_xmlElement = elem;
		}

		public XmlElement UnsupportedXmlElement
		{
			get{ return m_xmlElement; }
		}
	}
}
