using System;

namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
    /// <summary>
    /// Type of configuration file we are using
    /// </summary>
    internal enum LoggingConfigFile
    {
        /// <summary>
        /// Current user config file
        /// </summary>
        CurrentUser,
    
        /// <summary>
        /// All users config file
        /// </summary>
        AllUsers,

        /// <summary>
        /// Not specified
        /// </summary>
        NotSpecified,

        /// <summary>
        /// Default logging configuration
        /// </summary>
        Default
    }
}
