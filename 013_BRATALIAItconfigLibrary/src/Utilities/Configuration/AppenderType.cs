namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
    /// <summary>
    /// Appender types
    /// </summary>
    internal enum AppenderType
    {
        /// <summary>
        /// EVENT LOG
        /// </summary>
        EventLogAppender,

        /// <summary>
        /// FILE
        /// </summary>
        FileAppender,

        /// <summary>
        /// ROLLING FILE
        /// </summary>
        RollingFileAppender,

        /// <summary>
        /// ASP .NET TRACE
        /// </summary>
        AspNetTraceAppender,

        /// <summary>
        /// ARM 4.0 LOGGER
        /// </summary>
        ARMAppender,

        /// <summary>
        /// UNSUPPORTED
        /// </summary>
        UnsupportedAppender
    }
}
