using System;

namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
    /// <summary>
    /// Enumeration for the different Filter Types
    /// </summary>
    internal enum FilterType
    {
        /// <summary>
        /// Level Match Filter
        /// </summary>
        LevelMatchFilter,

        /// <summary>
        /// Level Range Filter
        /// </summary>
        LevelRangeFilter,

        /// <summary>
        /// String Match Filter
        /// </summary>
        StringMatchFilter,

        /// <summary>
        /// Deny All Filter
        /// </summary>
        DenyAllFilter,

        /// <summary>
        /// Unsupported Filter
        /// </summary>
        UnsupportedFilter
    }
}
