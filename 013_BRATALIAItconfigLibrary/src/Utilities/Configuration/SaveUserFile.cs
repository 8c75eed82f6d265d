namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
    /// <summary>
    /// Available options for performing a SAVE command
    /// </summary>
    public enum SaveUserFile
    {
        /// <summary>
        /// Save Current user logging configuration
        /// </summary>
        SaveCurrentUser,

        /// <summary>
        /// Save All users logging configuration
        /// </summary>
        SaveAllUsers,

        /// <summary>
        /// No Save Logging information
        /// </summary>
        NoSave,
    }
}
