namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
    /// <summary>
    /// A zero-initialised field holds CurrentUser, not Default, since members are numbered 0, 1, 2
    /// in order.
    /// </summary>
    public enum ConfigFile
    {
        /// <summary>
        /// Use the CurrentUser Log4Net Configuration File
        /// </summary>
        CurrentUser,

        /// <summary>
        /// Use the AllUsers Log4Net Configuration File
        /// </summary>
        AllUsers,

        /// <summary>
        /// Look for the CurrentUser Log4Net Configuration File then the AllUsers Log4Net Configuration File and Configure the logging accordigly
        /// </summary>
        Default
    }
}
