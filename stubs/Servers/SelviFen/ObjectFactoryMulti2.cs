// Stands in for the outside object factory (namespace SelviFen): it reads the metadata configuration files
// (those set by SetMetadataFile, else oms_serverinfo2.xml / oms_userinfo2.xml under GARRETRA\MetadataServer in
// the user's application data folder, the server file else in the common application data folder), writes them,
// reads the server and logical-name definitions from the metadata store stand-in, and creates the stand-in server
// registered (ServerClasses) for a definition's class identifier, once the store finds a server of that class on
// the definition's host and port and a login of the server's authentication domain for the credentials. Each
// attempt goes to the creation log (<connectionAttempts><connectionAttempt>...) while LogEnabled is set; a failed
// attempt throws a COMException with that attempt's log as its message.
namespace SelviFen
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Xml;

    using GARRETRAServers;

    public class ObjectFactoryMulti2
    {
        /// <summary>The HRESULTs of failed attempts.</summary>
        private const int E_NOCREDENTIALS = unchecked((int)0x8004210B);
        private const int E_LOGONFAILURE = unchecked((int)0x8007052E);
        private const int E_CLASSNOTREG = unchecked((int)0x80040154);
        private const int E_HOSTNOTFOUND = unchecked((int)0x80072AF9);
        private const int E_CONNREFUSED = unchecked((int)0x8007274D);

        private readonly XmlDocument m_log = new XmlDocument();
        private MetadataServer m_repository;
        private ServerDefs m_serverDefs;
        private string m_serverFile;
        private string m_userFile;
        private object m_omrInterface;

        public ObjectFactoryMulti2()
        {
            m_log.LoadXml("<connectionAttempts/>");
        }

        public bool LogEnabled { get; set; }

        /// <summary>The metadata connection the definitions are read from; null for the store's own.</summary>
        public void SetRepository(object repository)
        {
            m_repository = (MetadataServer)repository;
            m_serverDefs = null;
        }

        private MetadataStore Store
        {
            get { return m_repository != null ? m_repository.Store : MetadataStore.Open(); }
        }

        public ServerDefs ServerDefs
        {
            get
            {
                if (m_serverDefs == null)
                {
                    m_serverDefs = new ServerDefs(Store);
                }
                return m_serverDefs;
            }
        }

        public LogicalNameDefs LogicalNameDefs
        {
            get { return new LogicalNameDefs(Store); }
        }

        #region Configuration files

        /// <summary>
        /// The configuration files to use from now on; with bUseDefaults, the default files again. A server file
        /// that cannot be read throws.
        /// </summary>
        public void SetMetadataFile(string serverFile, string userFile, bool bUseDefaults)
        {
            if (bUseDefaults)
            {
                m_serverFile = m_userFile = null;
            }
            else
            {
                if (!File.Exists(serverFile))
                {
                    throw new COMException("Cannot read the configuration file " + serverFile + ".", MetadataConfigFiles.E_CONFIGFILE_MISSING);
                }
                m_serverFile = serverFile;
                m_userFile = string.IsNullOrEmpty(userFile) ? null : userFile;
            }
            m_omrInterface = null;
        }

        private static string DefaultFile(Environment.SpecialFolder folder, string name)
        {
            return Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(folder), "GARRETRA"), "MetadataServer"), name);
        }

        private string ServerFile
        {
            get
            {
                if (m_serverFile != null)
                {
                    return m_serverFile;
                }
                string file = DefaultFile(Environment.SpecialFolder.ApplicationData, "oms_serverinfo2.xml");
                return File.Exists(file) ? file : DefaultFile(Environment.SpecialFolder.CommonApplicationData, "oms_serverinfo2.xml");
            }
        }

        private string UserFile
        {
            get { return m_serverFile != null ? m_userFile : DefaultFile(Environment.SpecialFolder.ApplicationData, "oms_userinfo2.xml"); }
        }

        /// <summary>The metadata server's definition from the configuration files; null without a server file.</summary>
        public ServerDef GetOMRServerDef()
        {
            if (!File.Exists(ServerFile))
            {
                return null;
            }
            LoginDef login = GetOMRLoginDef();
            ServerDef def = MetadataConfigFiles.ReadServer(ServerFile, new LoginDef());
            def.DomainName = login.DomainName;
            return def;
        }

        /// <summary>The login of the configuration files: the user file's, else the server file's.</summary>
        public LoginDef GetOMRLoginDef()
        {
            LoginDef login = new LoginDef();
            if (File.Exists(ServerFile))
            {
                MetadataConfigFiles.ReadServer(ServerFile, login);
            }
            if (UserFile != null && File.Exists(UserFile))
            {
                MetadataConfigFiles.ReadLogin(UserFile, login);
            }
            return login;
        }

        /// <summary>
        /// Writes a server file for the definition (with the login, if given) or, without a definition, a user
        /// file for the login. The repository type is that of the server the file describes.
        /// </summary>
        public void WriteConfigFile(string fileName, IServerDef serverDef, LoginDef loginDef, RepositoryTypes repositoryType)
        {
            MetadataConfigFiles.Write(fileName, serverDef, loginDef);
        }

        #endregion

        #region Creating servers

        /// <summary>The default metadata connection, made with the configuration files' definition and login.</summary>
        public object OMRInterface
        {
            get
            {
                if (m_omrInterface == null)
                {
                    ServerDef def = GetOMRServerDef();
                    if (def == null)
                    {
                        throw new COMException("No metadata configuration file.", MetadataConfigFiles.E_CONFIGFILE_MISSING);
                    }
                    LoginDef login = GetOMRLoginDef();
                    m_omrInterface = Create(def, MetadataServer.ClassId, login.LoginName, login.Password);
                }
                return m_omrInterface;
            }
        }

        /// <summary>A new metadata connection for the definition's host and port.</summary>
        public object CreateOMRConnection(IServerDef serverDef, string userName, string password)
        {
            return Create(serverDef, MetadataServer.ClassId, userName, password);
        }

        public object CreateObjectByServer(string name, bool synchronous, IServerDef serverDef, string userName, string password)
        {
            return Create(serverDef, serverDef.ClassIdentifier, userName, password);
        }

        private object Create(IServerDef serverDef, string classIdentifier, string userName, string password)
        {
            userName = userName ?? string.Empty;
            password = password ?? string.Empty;
            object names = serverDef.MachineDNSName;
            string host = names is Array ? (string)((Array)names).GetValue(0) : Convert.ToString(names, CultureInfo.InvariantCulture);
            XmlElement attempt = m_log.CreateElement("connectionAttempt");
            Add(attempt, "machineDNSName", host);
            Add(attempt, "port", serverDef.Port.ToString(CultureInfo.InvariantCulture));
            Add(attempt, "classIdentifier", classIdentifier);
            Add(attempt, "login", userName);
            Add(attempt, "domain", serverDef.DomainName);
            Add(attempt, "securityPackage", serverDef.BridgeSecurityPackage);

            CreateServer create = ServerClasses.Find(classIdentifier);
            if (create == null)
            {
                throw Failed(attempt, E_CLASSNOTREG, "The class " + classIdentifier + " is not registered.");
            }
            string machine;
            try
            {
                machine = Dns.GetHostEntry(host).HostName;
            }
            catch (SocketException)
            {
                throw Failed(attempt, E_HOSTNOTFOUND, "The host " + host + " is not known.");
            }

            MetadataStore store = Store;
            XmlElement login;
            ServerDef defined = null;
            lock (store.Document)
            {
                foreach (ServerDef candidate in new ServerDefs(store))
                {
                    if (string.Equals(candidate.ClassIdentifier, classIdentifier, StringComparison.OrdinalIgnoreCase)
                        && SameHost((string)candidate.MachineDNSName, machine)
                        && (serverDef.Protocol == Protocols.ProtocolCom || candidate.Port == serverDef.Port))
                    {
                        defined = candidate;
                    }
                }
                if (defined == null)
                {
                    throw Failed(attempt, E_CONNREFUSED, "No server of the class " + classIdentifier + " answers on " + host + ":" + serverDef.Port + ".");
                }

                // With a security package and no credentials, the current user signs on with the login of the
                // user's name.
                if (userName.Length == 0 && password.Length == 0 && serverDef.BridgeSecurityPackage.Length == 0)
                {
                    throw Failed(attempt, E_NOCREDENTIALS, "No user ID and password were given.");
                }
                login = userName.Length == 0 && password.Length == 0
                    ? store.FindLogin(Environment.UserName, defined.DomainName)
                    : store.Authenticate(userName, password, defined.DomainName);
                if (login == null)
                {
                    throw Failed(attempt, E_LOGONFAILURE, "The user ID or password is not valid for " + defined.DomainName + ".");
                }
            }

            object server = create(defined, host, login, store);
            Add(attempt, "status", "0x0");
            Add(attempt, "description", "Connected.");
            Log(attempt);
            return server;
        }

        private static bool SameHost(string host, string machine)
        {
            try
            {
                return string.Equals(Dns.GetHostEntry(host).HostName, machine, StringComparison.OrdinalIgnoreCase);
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>The failed attempt goes to the log; the COMException carries it.</summary>
        private COMException Failed(XmlElement attempt, int hresult, string message)
        {
            Add(attempt, "status", "0x" + hresult.ToString("x8", CultureInfo.InvariantCulture));
            XmlElement description = Add(attempt, "description", "Failed to connect. ");
            XmlElement exception = Add(Add(description, "Exceptions", null), "Exception", null);
            Add(exception, "GARRETRAMessage", message);
            Log(attempt);
            return new COMException("<connectionAttempts>" + attempt.OuterXml + "</connectionAttempts>", hresult);
        }

        private void Log(XmlElement attempt)
        {
            if (LogEnabled)
            {
                m_log.DocumentElement.AppendChild(attempt);
            }
        }

        private XmlElement Add(XmlElement parent, string name, string text)
        {
            XmlElement element = (XmlElement)parent.AppendChild(m_log.CreateElement(name));
            if (text != null)
            {
                element.InnerText = text;
            }
            return element;
        }

        /// <summary>The attempts logged since the log was last cleared (the last one only, with lastOnly).</summary>
        public string GetCreationLog(bool clear, bool lastOnly)
        {
            XmlElement log = (XmlElement)m_log.DocumentElement.CloneNode(!lastOnly);
            if (lastOnly && m_log.DocumentElement.LastChild != null)
            {
                log.AppendChild(m_log.DocumentElement.LastChild.CloneNode(true));
            }
            if (clear)
            {
                m_log.DocumentElement.RemoveAll();
            }
            return log.OuterXml;
        }

        #endregion
    }
}
