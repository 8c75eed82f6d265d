/*
 * Holds two strings, named for a server file and a user file, as a plain settable pair with no
 * checks on what is assigned.
 */
namespace BRATALIA.Itconfig.Library.Utilities
{
    class ConfigFiles
    {
        private string m_serverFile;
        private string m_userFile;

        public ConfigFiles()
        {
            // Both start empty rather than null, so reads before any assignment return a non-null
            // value, though the setters accept null.
            m_serverFile = string.Empty;
            m_userFile = string.Empty;
        }

        public string ServerFile
        {
            get
            {
                return m_serverFile;
            }
            set
            {
                m_serverFile = value;
            }
        }

        public string UserFile
        {
            get
            {
                return m_userFile;
            }
            set
            {
                m_userFile = value;
            }
        }
    }
}
