using System;
using System.IO;
using System.Security.Principal;
using System.Threading;
using System.Security;

using log4net;
using BRATALIA.Itconfig.Library.Properties;

namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
    /// <summary>
    /// The two base paths stay null until a derived class calls SetupDefaults. Every path property
    /// and file check depends on that call.
    /// </summary>
    public class BaseConfiguration
    {
        protected internal readonly static ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Member Variables

        /// <summary>
        /// Full path to the All Users directory.
        /// </summary>
        string m_strAllUsersPath;

        /// <summary>
        /// Full path to the Current User directory.
        /// </summary>
        string m_strCurrentUserPath;

        /// <summary>
        /// Config folder
        /// </summary>
        string m_strConfigFolder;

        /// <summary>
        /// User Configuration File Name.
        /// </summary>
        string m_strUserFileName;

        /// <summary>
        /// System Configuration File Name.
        /// </summary>
        string m_strSystemFileName;

        /// <summary>
        /// True if the All Users configuration file is not read-only.
        /// </summary>
        bool m_allUsersIsEditable;
        /// <summary>
        /// True if the Current User configuration file is not read-only.
        /// </summary>
        bool m_currUserIsEditable;

        ConfigFile m_currConfigFile;

        #endregion

        #region Constructors
        /// <summary>
        /// The folder and file names are concatenated without separators, so each must begin with a
        /// backslash.
        /// </summary>
        public BaseConfiguration(string garretraConfigFolder, string systemFileName, string userFileName)
        {
            this.m_strConfigFolder = garretraConfigFolder;
            this.m_strSystemFileName = systemFileName;
            this.m_strUserFileName = userFileName;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the currently loaded ConfigFile.
        /// </summary>
        public ConfigFile CurrentConfigFile
        {
            get { return this.m_currConfigFile; }
            set { this.m_currConfigFile = value; }
        }


        /// <summary>
        /// Gets whether the All Users configuration files are editable.
        /// </summary>
        public bool IsAllUsersEditable
        {
            // Each read re-runs the full access check, which opens files and may create and delete
            // a probe file.
            get
            {
                CheckFileAccess();
                return this.m_allUsersIsEditable;
            }
        }

        /// <summary>
        /// Gets whether the Current User configuration files are editable.
        /// </summary>
        public bool IsCurrentUserEditable
        {
            get
            {
                CheckFileAccess();
                return this.m_currUserIsEditable;
            }
        }

        /// <summary>
        /// Indicates if the All Users server file exists
        /// </summary>
        public bool AllUsersSystemFileExists
        {
            get
            {
                FileInfo serverInfo = new FileInfo(this.m_strAllUsersPath + this.m_strSystemFileName);

                return StaticMethods.CheckFileExists(serverInfo);
            }
        }

        /// <summary>
        /// Indicates if the Current User server file exists
        /// </summary>
        public bool CurrentUserSystemFileExists
        {
            get
            {
                FileInfo serverInfo = new FileInfo(this.m_strCurrentUserPath + this.m_strSystemFileName);

                return StaticMethods.CheckFileExists(serverInfo);
            }
        }

        /// <summary>
        /// Indicates if the Current User user file exists
        /// </summary>
        public bool CurrentUserUserFileExists
        {
            get
            {
                FileInfo userInfo = new FileInfo(this.m_strCurrentUserPath + this.m_strUserFileName);

                return StaticMethods.CheckFileExists(userInfo);
            }
        }

        internal string AllUsersPath { get { return this.m_strAllUsersPath; } }
        internal string CurrentUserPath { get { return this.m_strCurrentUserPath; } }
        internal string SystemFileName { get { return this.m_strSystemFileName; } }
        internal string UserFileName { get { return this.m_strUserFileName; } }

        #endregion

        #region Methods
        /// <summary>
        /// Does nothing when the file is missing. Delete can still throw if access is denied.
        /// </summary>
        public void DeleteCurrentUserServerInfo()
        {
            FileInfo serverInfo = new FileInfo(this.m_strCurrentUserPath + this.m_strSystemFileName);
            if (serverInfo.Exists)
                serverInfo.Delete();
        }

        public void DeleteCurrentUserUserInfo()
        {
            FileInfo userInfo = new FileInfo(this.m_strCurrentUserPath + this.m_strUserFileName);
            if (userInfo.Exists)
                userInfo.Delete();
        }

        public void DeleteAllUsersServerInfo()
        {
            FileInfo serverInfo = new FileInfo(this.m_strAllUsersPath + this.m_strSystemFileName);
            if (serverInfo.Exists)
                serverInfo.Delete();
        }

        protected void SetupDefaults()
        {
            // Example: "C:\ProgramData" plus "\GARRETRA\X" gives "C:\ProgramData\GARRETRA\X", and then the
            // file name is appended.
            DirectoryInfo multiInfo = new DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData));

            m_strAllUsersPath = multiInfo.FullName + m_strConfigFolder;

            DirectoryInfo currInfo = new DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData));

            m_strCurrentUserPath = currInfo.FullName + m_strConfigFolder;
        }

        protected void CheckFileAccess()
        {
            // Makes Thread.CurrentPrincipal a WindowsPrincipal. Without this, the casts below
            // would fail.
            System.AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            WindowsPrincipal currentPrincipal =
                (WindowsPrincipal)Thread.CurrentPrincipal;
            WindowsIdentity currentIdentity =
                (WindowsIdentity)currentPrincipal.Identity;

            // The all-users folder counts as editable only for local administrators. Everyone else
            // gets false without any file being touched.
            if (currentPrincipal.IsInRole(WindowsBuiltInRole.Administrator))
            {

                DirectoryInfo allUsersConfigDir = new DirectoryInfo(m_strAllUsersPath);

                if (allUsersConfigDir.Exists)
                {
                    // Probes the system file first and falls back to the user file in the same
                    // folder.
                    FileInfo systemFileInReadOnly = new FileInfo(m_strAllUsersPath + m_strSystemFileName);
                    if (!systemFileInReadOnly.Exists)
                        systemFileInReadOnly = new FileInfo(m_strAllUsersPath + m_strUserFileName);

                    if (systemFileInReadOnly.Exists)
                    {
                        try
                        {
                            // On an existing file, OpenOrCreate creates nothing and writes
                            // nothing. ReadWrite with FileShare.None fails when the file is
                            // read-only, access is denied, or another process has it open.
                            FileStream fs = systemFileInReadOnly.Open(FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                            fs.Close();
                            m_allUsersIsEditable = true;
                        }
                        catch (UnauthorizedAccessException)
                        {
                            // This file is readonly
                            m_allUsersIsEditable = false;
                        }
                        catch (IOException)
                        {
                            //a sharing violation is an IOException so we use this to tell if the file is shared by another process
                            m_allUsersIsEditable = false;
                        }
                    }
                    else
                    {
                        // With no settings file present, writability is tested by creating a probe
                        // file in the folder and deleting it again.
                        string filePath = allUsersConfigDir.FullName + @"\" + "touch_itconfig";
                        FileInfo fi = new FileInfo(filePath);
                        try
                        {
                            FileStream fs = fi.Open(FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                            fs.Close();
                            fi.Delete();
                            m_allUsersIsEditable = true;
                        }
                        catch (UnauthorizedAccessException)
                        {
                            // This file is readonly
                            m_allUsersIsEditable = false;
                        }
                        catch (IOException)
                        {
                            //a sharing violation is an IOException so we use this to tell if the file is shared by another process
                            m_allUsersIsEditable = false;
                        }
                    }
                }
                else
                {
                    //if the directory doesn't exist, then the file cannot be written to!
                    m_allUsersIsEditable = false;
                }
            }
            else
            {
                // if this is not a local Admin, the file can not be editable
                m_allUsersIsEditable = false;
            }


            // The current-user check runs for every user, whatever the administrator result.
            DirectoryInfo currUserConfigDir = new DirectoryInfo(m_strCurrentUserPath);

            if (currUserConfigDir.Exists)
            {
                FileInfo systemFileInReadOnly = new FileInfo(m_strCurrentUserPath + m_strSystemFileName);
                if (!systemFileInReadOnly.Exists)
                    systemFileInReadOnly = new FileInfo(m_strCurrentUserPath + m_strUserFileName);
                if (systemFileInReadOnly.Exists)
                {
                    try
                    {
                        FileStream fs = systemFileInReadOnly.Open(FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                        fs.Close();
                        m_currUserIsEditable = true;
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // This file is readonly
                        m_currUserIsEditable = false;
                    }
                    catch (IOException)
                    {
                        //a sharing violation is an IOException so we use this to tell if the file is shared by another process
                        m_currUserIsEditable = false;
                    }
                }
                else
                {
                    string filePath = currUserConfigDir.FullName + @"\" + "touch_itconfig";
                    FileInfo fi = new FileInfo(filePath);
                    try
                    {
                        FileStream fs = fi.Open(FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                        fs.Close();
                        fi.Delete();
                        m_currUserIsEditable = true;
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // This file is readonly
                        m_currUserIsEditable = false;
                    }
                    catch (IOException)
                    {
                        //a sharing violation is an IOException so we use this to tell if the file is shared by another process
                        m_currUserIsEditable = false;
                    }
                }
            }
            else
            {
                //if the directory doesn't exist, then the file cannot be written to!
                m_currUserIsEditable = false;
            }
        }
        #endregion
    }
}
