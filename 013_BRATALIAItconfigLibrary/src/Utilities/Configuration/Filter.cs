/*
 * Base type for filter descriptions, holding only which kind of filter it is and turning that kind
 * into its name.
 */
namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
	/// <summary>
	/// Base class for the log4net filter types.
	/// </summary>
	internal class Filter
	{
		private FilterType m_filterType;

		public Filter()
		{
		}

		public FilterType FilterType 
		{
			get{ return m_filterType; }
			set{ m_filterType = value; }
		}

		/// <summary>
		/// Kinds not listed below, including the enum's default value, fall through to the generic
		/// name "Filter".
		/// </summary>
		public override string ToString()
		{
			switch( m_filterType )
			{
				case FilterType.DenyAllFilter:
					return "DenyAllFilter";

				case FilterType.LevelMatchFilter:
					return "LevelMatchFilter";

				case FilterType.LevelRangeFilter:
					return "LevelRangeFilter";

				case FilterType.StringMatchFilter:
					return "StringMatchFilter";

				case FilterType.UnsupportedFilter:
					return "UnsupportedFilter";

				default:
					return "Filter";
			}
		}
	}
}
