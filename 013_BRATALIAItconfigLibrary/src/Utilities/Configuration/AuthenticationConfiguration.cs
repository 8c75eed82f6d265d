using System;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using BRATALIA.Itconfig.Library.Utilities.Configuration;
using BRATALIA.AuthenticationService.SecureStringExtention;
using System.Security;

namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
    /// <summary>
    /// The AuthenticationConfiguration class provides methods for storing and
    /// recalling serverinfo and userinfo configuration settings to and from XML 
    /// files
    /// </summary>
    internal class AuthenticationConfiguration : BaseConfiguration
    {
        private string m_strRepository;
        private Uri m_uriWebService;
        private string m_strUserId;
        /// <summary>
        /// Null means no password was loaded. SecurePassword turns it into an empty SecureString on
        /// first read.
        /// </summary>
        private SecureString m_strPassword;
        private string m_strDomain;

        #region Initialization Functions

        /// <summary>
        /// Builds all the information from serverinfo.xml and userinfo.xml
        /// </summary>
        public AuthenticationConfiguration()
            : this(ConfigFile.Default)
        {
        }

        /// <summary>
        /// Builds all the information from serverinfo.xml and userinfo.xml
        /// </summary>
        /// <param name="fileToLoad"></param>
        public AuthenticationConfiguration(ConfigFile fileToLoad)
            : base(@"\GARRETRA\AuthenticationService\", "serverinfo.xml", "userinfo.xml")
        {
            // LoadSettings clears all fields before reading, so values left by SetupDefaults do
            // not survive the load.
            SetupDefaults();
            LoadSettings(fileToLoad);
        }

        /// <summary>
        /// Resets the configuration settings from the currenty configuration file
        /// </summary>
        /// <returns></returns>
        public bool Reset()
        {
            // The result of LoadSettings is returned unchanged: false means settings are cleared
            // or only partly loaded.
            bool value = LoadSettings(this.CurrentConfigFile);
            return value;
        }

        /// <summary>
        /// Loads the configuration settings from the xml file specified in the function arguments
        /// </summary>
        /// <param name="fileToLoad">ConfigFile enum which specifies which configuration file to load</param>
        /// <returns></returns>
        public bool LoadSettings(ConfigFile fileToLoad)
        {
            // Clearing first means values from an earlier file never survive a load that finds no
            // file or returns false early.
            this.ClearSettings();

            bool result = false;
            FileInfo fiServerInfo = null;
            FileInfo fiUserInfo = null;

            switch (fileToLoad)
            {
                // In AllUsers mode only the server file comes from the machine-wide folder. The
                // login file is always read from the current user's folder.
                case ConfigFile.AllUsers:
                    // Paths are joined by plain concatenation, so the folder paths must end with a
                    // directory separator.
                    fiServerInfo = new FileInfo(this.AllUsersPath
                                                + this.SystemFileName);
                    fiUserInfo = new FileInfo(this.CurrentUserPath
                                                + this.UserFileName);
                    break;
                case ConfigFile.CurrentUser:
                    fiServerInfo = new FileInfo(this.CurrentUserPath
                                                + this.SystemFileName);
                    fiUserInfo = new FileInfo(this.CurrentUserPath
                                                + this.UserFileName);
                    break;
                case ConfigFile.Default:
                    // A per-user serverinfo.xml wins over the machine-wide one. If neither exists,
                    // both FileInfo objects stay null and the load returns false.
                    if (this.CurrentUserSystemFileExists)
                    {
                        fiServerInfo = new FileInfo(this.CurrentUserPath
                                                    + this.SystemFileName);
                        fiUserInfo = new FileInfo(this.CurrentUserPath
                                                    + this.UserFileName);
                    }
                    else if (this.AllUsersSystemFileExists)
                    {
                        fiServerInfo = new FileInfo(this.AllUsersPath
                                                    + this.SystemFileName);
                        fiUserInfo = new FileInfo(this.CurrentUserPath
                                                    + this.UserFileName);
                    }
                    break;
            }
            
            // fiServerInfo is null only when Default finds neither system file. Whenever it is
            // set, fiUserInfo is set too, so it needs no null check here.
            if (fiServerInfo != null && fiServerInfo.Exists)
            {
                if (fiUserInfo.Exists)
                {
                    result = ParseConfigFile(fiServerInfo, fiUserInfo);
                }
                else
                {
                    // Passing null makes ParseConfigFile return false after the server values are
                    // stored. A missing userinfo.xml therefore gives false while Repository,
                    // WebServiceUri and any server-side login stay filled.
                    result = ParseConfigFile(fiServerInfo, null);
                }
            }
            else
            {
                result = false;
            }

            // This is set even when loading fails, so Reset retries the same choice. For Default
            // it keeps Default, and the file choice is made again from which files exist at that
            // time.
            this.CurrentConfigFile = fileToLoad;
            return result;
        }

        #endregion Initialization Functions

        #region Saving

        /// <summary>
        /// Called from SaveConfigFile which stores all private members to
        /// serverinfo.xml and/or userinfo.xml
        /// </summary>
        public string SaveAuthConfigFile(SaveUserFile saveLogin )
        {
            string output = String.Empty;

            // The written paths are returned. AllUsers writes the machine-wide system file (with
            // the login only when saveLogin is SaveAllUsers) followed by a newline, plus the
            // current user's login file, with no trailing newline, when saveLogin is
            // SaveCurrentUser. Default writes nothing and leaves the result empty.
            if (this.CurrentConfigFile == ConfigFile.AllUsers)
            {
                output = WriteConfigFile(this.AllUsersPath + this.SystemFileName, true, saveLogin == SaveUserFile.SaveAllUsers,
                    this.Repository, this.WebServiceUri, this.UserId, this.SecurePassword, this.Domain) + Environment.NewLine;
                if (saveLogin == SaveUserFile.SaveCurrentUser)
                {
                    output = output + WriteConfigFile(this.CurrentUserPath + this.UserFileName, false, true,
                        this.Repository, this.WebServiceUri, this.UserId, this.SecurePassword, this.Domain);
                }
            }
            else if (this.CurrentConfigFile == ConfigFile.CurrentUser)
            {
                // In CurrentUser mode the login, when saved, goes into the per-user system file;
                // the per-user login file is deleted whatever saveLogin says, and its path is
                // never returned.
                output = WriteConfigFile(this.CurrentUserPath + this.SystemFileName, true, saveLogin == SaveUserFile.SaveCurrentUser,
                    this.Repository, this.WebServiceUri, this.UserId, this.SecurePassword, this.Domain) + Environment.NewLine;
                DeleteCurrentUserUserInfo();
            }

            // Check to see if the needs to be saved at all
            if (saveLogin == SaveUserFile.NoSave)
            {
                DeleteCurrentUserUserInfo();
            }

            return output;
        }

        /// <summary>
        /// Called from SaveConfigFile which stores all private members to
        /// serverinfo.xml and/or userinfo.xml
        /// </summary>
        [Obsolete("Use SaveAuthConfigFile(string,Uri,string,SecureString,string,SaveUserFile) instead", true)]
        public string SaveAuthConfigFile(string repository,
                    Uri uri,
                    string userid,
                    String password,
                    string domain,
                    SaveUserFile saveLogin)
        {
            this.Repository = repository;
            this.WebServiceUri = uri;
            this.UserId = userid;
            this.SecurePassword = SecureStringExtention.ConvertToSecureString(password);
            this.Domain = domain;
            return SaveAuthConfigFile(saveLogin);
        }
        /// <summary>
        /// Called from SaveConfigFile which stores all private members to
        /// serverinfo.xml and/or userinfo.xml
        /// </summary>
        public string SaveAuthConfigFile(string repository,
                    Uri uri,
                    string userid,
                    SecureString password,
                    string domain,
                    SaveUserFile saveLogin)
        {
            // The values are kept and then written; the written paths are returned.
            this.Repository = repository;
            this.WebServiceUri = uri;
            this.UserId = userid;
            this.SecurePassword = password;
            this.Domain = domain;
            return SaveAuthConfigFile(saveLogin);
        }

        /// <summary>
        /// Called from SaveAuthConfigFile(FileInfo fiServerInfo, FileInfo fiUserInfo) which stores all private members 
        /// to xml files at the location specified in the function arguments.
        /// </summary>
        /// <returns></returns>
        [Obsolete("Use SaveSecureAuthConfigFileAs(string,string,Uri,string,SecureString,string,SaveUserFile) instead", true)]
        public static string SaveAuthConfigFileAs(string path,
            string repository,
            Uri uri,
            string userid,
            String password,
            string domain,
            SaveUserFile saveLogin)
        {
            return SaveAuthConfigFileAs(path, repository, uri, userid, SecureStringExtention.ConvertToSecureString(password), domain, saveLogin);
        }

        /// <summary>
        /// Called from SaveAuthConfigFile(FileInfo fiServerInfo, FileInfo fiUserInfo) which stores all private members 
        /// to xml files at the location specified in the function arguments.
        /// </summary>
        /// <returns></returns>
        public static string SaveAuthConfigFileAs(string path,
            string repository,
            Uri uri,
            string userid,
            SecureString password,
            string domain,
            SaveUserFile saveLogin)
        {
            // One system file at the given path, holding the login unless saveLogin is NoSave.
            return WriteConfigFile(path, true, saveLogin != SaveUserFile.NoSave, repository, uri, userid, password, domain);
        }

        /// <summary>
        /// Writes a system file (a Repository root with the repository, the web service URI and
        /// its domain) or a user file (an AuthenticationDomain root), in the shape ParseConfigFile
        /// reads. The login goes under the domain only when saveLogin is true; the password is
        /// stored as the text ParseConfigFile reads back. Returns the path.
        /// </summary>
        private static string WriteConfigFile(string path, bool systemFile, bool saveLogin, string repository,
            Uri uri, string userid, SecureString password, string domain)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement xmlElemDomain = doc.CreateElement("AuthenticationDomain");
            xmlElemDomain.SetAttribute("Name", domain);
            if (systemFile)
            {
                XmlElement xmlElemRoot = (XmlElement)doc.AppendChild(doc.CreateElement("Repository"));
                XmlElement xmlElemProperty = (XmlElement)xmlElemRoot.AppendChild(doc.CreateElement("Property"));
                xmlElemProperty.SetAttribute("PropertyName", "Repository");
                xmlElemProperty.SetAttribute("DefaultValue", repository);
                XmlElement xmlElemService = (XmlElement)xmlElemRoot.AppendChild(doc.CreateElement("AuthenticationWebService"));
                xmlElemService.SetAttribute("URI", uri != null ? uri.AbsoluteUri : String.Empty);
                xmlElemService.AppendChild(xmlElemDomain);
            }
            else
            {
                doc.AppendChild(xmlElemDomain);
            }
            if (saveLogin)
            {
                XmlElement xmlElemLogin = (XmlElement)xmlElemDomain.AppendChild(doc.CreateElement("Logins")).AppendChild(doc.CreateElement("Login"));
                xmlElemLogin.SetAttribute("UserID", userid);
                xmlElemLogin.SetAttribute("Password", SecureStringExtention.ConvertToString(password));
            }
            doc.Save(path);
            return path;
        }

        #endregion Saving

        #region Private

        /// <summary>
        /// Clears all private variables setup by parsing the configuration files
        /// </summary>
        protected internal void ClearSettings()
        {
            m_strRepository = null;
            m_uriWebService = null;
            m_strUserId = null;
            m_strPassword = null;
            m_strDomain = null;
        }

        /// <summary>
        /// Parses the serverinfo.xml and userinfo.xml configuration  files
        /// that were found and stores the information from these files to 
        /// private member variables and determines proper configuration status
        /// </summary>
        /// <param name="fiServerInfo">The FileInfo object that represents
        /// the serverinfo.xml file</param>
        /// <param name="fiUserInfo">The FileInfo object that represents
        /// the userinfo.xml file</param>
        /// <returns>True indicates success</returns>
        private bool ParseConfigFile(FileInfo fiServerInfo,
                                        FileInfo fiUserInfo)
        {
            XmlDocument xmlDocServerInfo = new XmlDocument();
            XmlDocument xmlDocUserInfo = new XmlDocument();
            XmlElement xmlElem;
            XmlElement xmlElemDomain;
            XmlElement xmlElemLogin;
            string strName;

            try
            {
                if (fiServerInfo != null && fiServerInfo.Exists)
                {
                    xmlDocServerInfo.Load(fiServerInfo.FullName);
                    XmlElement xmlElemRoot = xmlDocServerInfo.DocumentElement;
                    strName = xmlElemRoot.Name;
                }
                else
                {
                    return false; // We have not found the server info file
                }
            }
            catch (XmlException)
            {
                // Other exceptions, such as IO errors while loading, also reach the caller,
                // because only XmlException is caught and it is re-thrown.
                throw; // We do nothing here...just re-throw the exception
                // We do not recover from loading errors
            }

            // With any other root element the server file contributes nothing, but parsing still
            // goes on to the user file.
            if (strName == "Repository")
            {
                // We are using the ITConfig configuration file
                foreach (XmlNode xmlNode in xmlDocServerInfo.DocumentElement.ChildNodes)
                {
                    xmlElem = xmlNode as XmlElement;
                    if (xmlElem != null)
                    {
                        if (xmlElem.Name == "Property")
                        {
                            string strPropertyName = xmlElem.GetAttribute("PropertyName");

                            if (strPropertyName == "Repository")
                            {
                                m_strRepository = xmlElem.GetAttribute("DefaultValue");
                            }
                        }
                        else if (xmlElem.Name == "AuthenticationWebService")
                        {
                            string strWebservice = xmlElem.GetAttribute("URI");

                            // GetAttribute returns an empty string, not null, for a missing
                            // attribute. In that case the empty check leaves the URI null. A
                            // malformed value throws UriFormatException, which is not caught here.
                            if (strWebservice != null && strWebservice.Length > 0)
                                m_uriWebService = new Uri(strWebservice);

                            // GetElementsByTagName searches all descendants, not just direct
                            // children. Only the first match of each tag is used.
                            XmlNodeList nodelistDomains = xmlElem.GetElementsByTagName("AuthenticationDomain");

                            if (nodelistDomains.Count > 0)
                            {
                                xmlElemDomain = (XmlElement)nodelistDomains[0];
                                m_strDomain = xmlElemDomain.GetAttribute("Name");

                                // This logins settings under the domain aren't really used at the domain
                                // level.  They are instead stored in the automatically generated
                                // GARRETRAUsers user information file.  This is a last stop pull from the XML
                                // file if none is found yet.
                                XmlNodeList nodelistLogins = xmlElemDomain.GetElementsByTagName("Logins");

                                if (nodelistLogins.Count > 0)
                                {
                                    XmlElement xmlElemLogins = (XmlElement)nodelistLogins[0];

                                    // Grab the first login from the list.  We don't offer support for
                                    // multiple logins to the client so grabbing anymore than the first
                                    // login is pointless
                                    XmlNodeList nodelistLogin = xmlElemLogins.GetElementsByTagName("Login");

                                    if (nodelistLogin.Count > 0)
                                    {
                                        xmlElemLogin = (XmlElement)nodelistLogin[0];
                                        m_strUserId = xmlElemLogin.GetAttribute("UserID");
                                        m_strPassword = SecureStringExtention.ConvertToSecureString(xmlElemLogin.GetAttribute("Password"));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Now we read in the user info file
            try
            {
                if (fiUserInfo != null && fiUserInfo.Exists)
                {
                    xmlDocUserInfo.Load(fiUserInfo.FullName);
                    XmlElement xmlElemRoot = xmlDocUserInfo.DocumentElement;
                    strName = xmlElemRoot.Name;
                }
                else
                {
                    return false; // We have not found the user info file
                }
            }
            catch (XmlException)
            {
                throw; // We do nothing here...just re-throw the exception
                // We do not recover from loading errors
            }

            // Values here overwrite the domain, user ID and password taken from the server file.
            // The user file is the primary source and the server file's login is only the
            // fallback.
            if (strName == "AuthenticationDomain")
            {
                XmlElement xmlElemRoot = xmlDocUserInfo.DocumentElement;

                m_strDomain = xmlElemRoot.GetAttribute("Name");

                XmlNodeList nodelistLogins = xmlElemRoot.GetElementsByTagName("Logins");
                if (nodelistLogins.Count > 0)
                {
                    // Get Login
                    XmlElement xmlElemLogins = (XmlElement)nodelistLogins[0];
                    XmlNodeList nodelistLogin = xmlElemLogins.GetElementsByTagName("Login");

                    if (nodelistLogin.Count > 0)
                    {
                        xmlElemLogin = (XmlElement)nodelistLogin[0];
                        m_strUserId = xmlElemLogin.GetAttribute("UserID");
                        m_strPassword = SecureStringExtention.ConvertToSecureString(xmlElemLogin.GetAttribute("Password"));

                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            
            // True is returned only when the server file exists and the user file has an
            // AuthenticationDomain root holding Logins/Login. Every other outcome is false, even
            // after some values were stored.
            return true;
        }

        #endregion Private

        #region Properties

        /// <summary>
        /// The repository specified in the config file
        /// </summary>
        public string Repository
        {
            get
            {
                // Repository, UserId and Domain map null to String.Empty, but WebServiceUri can
                // still be null when no URI was read.
                if (m_strRepository != null)
                    return m_strRepository;
                return String.Empty;
            }
            set
            {
                m_strRepository = value;
            }
        }

        /// <summary>
        /// The Web Service URI specified in the config file
        /// </summary>
        public Uri WebServiceUri
        {
            get
            {
                return m_uriWebService;
            }
            set
            {
                m_uriWebService = value;
            }
        }


        /// <summary>
        /// The User ID specified in the config file
        /// </summary>
        public string UserId
        {
            get
            {
                if (m_strUserId != null)
                    return m_strUserId;
                return String.Empty;
            }
            set
            {
                m_strUserId = value;
            }
        }

        /// <summary>
        /// The password specified in the config file
        /// </summary>
        [Obsolete("Use SecurePassword instead", true)]
        public string Password
        {
            get
            {
                if (m_strPassword != null)
                    return SecureStringExtention.ConvertToString(m_strPassword);
                return String.Empty;
            }
            set
            {
                m_strPassword = SecureStringExtention.ConvertToSecureString(value);
            }
        }

        /// <summary>
        /// The password specified in the config file
        /// </summary>
        public SecureString SecurePassword
        {
            get
            {
                // The empty SecureString is created lazily and cached, so after ClearSettings or
                // setting null the getter never returns null. Later gets return the same instance.
                if (m_strPassword == null)
                    m_strPassword = new SecureString();
                return m_strPassword;
            }
            set
            {
                m_strPassword = value;
            }
        }

        /// <summary>
        /// The domain specified in the config file
        /// </summary>
        public string Domain
        {
            get
            {
                if (m_strDomain != null)
                    return m_strDomain;
                return String.Empty;
            }
            set
            {
                m_strDomain = value;
            }
        }

        #endregion Properties
    }
}
