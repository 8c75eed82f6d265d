// Stands in for the outside object factory's metadata configuration files (namespace SelviFen): reading and
// writing oms_serverinfo2.xml (a Redirect document: the metadata server's logical server, server component,
// connection and, optionally, a login) and oms_userinfo2.xml (a login in its authentication domain), in the shape
// that 013's MetadataConfiguration parses.
namespace SelviFen
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Xml;

    internal static class MetadataConfigFiles
    {
        /// <summary>The HRESULT of a configuration file that cannot be read.</summary>
        internal const int E_CONFIGFILE_MISSING = unchecked((int)0x80042103);
        /// <summary>The HRESULT of a configuration file that is not a configuration file.</summary>
        internal const int E_CONFIGFILE_INVALID = unchecked((int)0x80042106);
        /// <summary>The HRESULT of a configuration file that cannot be written.</summary>
        internal const int E_CONFIGFILE_WRITE = unchecked((int)0x80042107);

        private static XmlDocument Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.Load(path);
            }
            catch (IOException e)
            {
                throw new COMException("Cannot read the configuration file " + path + ": " + e.Message, E_CONFIGFILE_MISSING);
            }
            catch (UnauthorizedAccessException e)
            {
                throw new COMException("Cannot read the configuration file " + path + ": " + e.Message, E_CONFIGFILE_MISSING);
            }
            catch (XmlException e)
            {
                throw new COMException("The configuration file " + path + " is not valid: " + e.Message, E_CONFIGFILE_INVALID);
            }
            return doc;
        }

        /// <summary>The server definition of a server file, and the login it holds.</summary>
        public static ServerDef ReadServer(string path, LoginDef login)
        {
            XmlDocument doc = Load(path);
            XmlElement component = (XmlElement)doc.SelectSingleNode("/Redirect/LogicalServer//ServerComponent");
            XmlElement connection = component == null ? null
                : (XmlElement)(component.SelectSingleNode(".//TCPIPConnection") ?? component.SelectSingleNode(".//COMConnection"));
            if (connection == null)
            {
                throw new COMException("The configuration file " + path + " defines no server connection.", E_CONFIGFILE_INVALID);
            }

            ServerDef def = new ServerDef();
            XmlElement logicalServer = (XmlElement)doc.SelectSingleNode("/Redirect/LogicalServer");
            def.LogicalName = logicalServer.GetAttribute("Name");
            foreach (XmlElement property in logicalServer.SelectNodes("Properties/Property"))
            {
                string value = property.GetAttribute("DefaultValue");
                switch (property.GetAttribute("PropertyName"))
                {
                    case "SecurityPackage": def.BridgeSecurityPackage = value; break;
                    case "SPN": def.BridgeServicePrincipalName = value; break;
                    case "SecurityPackageList": def.BridgeSecurityPackageList = value; break;
                }
            }
            def.Name = component.GetAttribute("Name");
            def.ClassIdentifier = component.GetAttribute("ClassIdentifier");
            foreach (XmlElement property in component.SelectNodes("Properties/Property"))
            {
                string value = property.GetAttribute("DefaultValue");
                switch (property.GetAttribute("PropertyName"))
                {
                    case "RequiredEncryptionLevel":
                        def.BridgeEncryptionLevel = value == "credentials" ? EncryptionLevels.EncryptUserAndPassword
                            : value == "everything" ? EncryptionLevels.EncryptAll : EncryptionLevels.EncryptNone;
                        break;
                    case "ServerEncryptionAlgorithms":
                        def.BridgeEncryptionAlgorithm = value;
                        break;
                }
            }
            def.MachineDNSName = connection.GetAttribute("HostName");
            if (connection.LocalName == "TCPIPConnection")
            {
                def.Protocol = Protocols.ProtocolBridge;
                def.Port = int.Parse(connection.GetAttribute("Port"), CultureInfo.InvariantCulture);
                def.ServiceName = connection.GetAttribute("Service");
            }
            ReadLogin(doc, login);
            def.DomainName = login.DomainName;
            return def;
        }

        /// <summary>The login of a user file: it replaces what the server file gave.</summary>
        public static void ReadLogin(string path, LoginDef login)
        {
            ReadLogin(Load(path), login);
        }

        private static void ReadLogin(XmlDocument doc, LoginDef login)
        {
            foreach (XmlElement domain in doc.GetElementsByTagName("AuthenticationDomain"))
            {
                login.DomainName = domain.GetAttribute("Name");
                XmlElement entry = (XmlElement)domain.SelectSingleNode(".//Login");
                if (entry != null)
                {
                    login.LoginName = entry.GetAttribute("UserID");
                    login.Password = entry.GetAttribute("Password");
                }
            }
        }

        /// <summary>A server file for a server definition (with the login, if given), else a user file for the login.</summary>
        public static void Write(string path, IServerDef serverDef, LoginDef login)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement domainParent;
            string domainName = login != null ? login.DomainName : string.Empty;
            if (serverDef != null)
            {
                XmlElement logicalServer = Add(Add(doc, "Redirect"), "LogicalServer");
                logicalServer.SetAttribute("Name", Convert.ToString(serverDef.LogicalName, CultureInfo.InvariantCulture));
                logicalServer.SetAttribute("ClassIdentifier", serverDef.ClassIdentifier);
                XmlElement properties = Add(logicalServer, "Properties");
                AddProperty(properties, "SecurityPackage", serverDef.BridgeSecurityPackage);
                AddProperty(properties, "SPN", serverDef.BridgeServicePrincipalName);
                AddProperty(properties, "SecurityPackageList", serverDef.BridgeSecurityPackageList);

                XmlElement component = Add(Add(logicalServer, "UsingComponents"), "ServerComponent");
                component.SetAttribute("Name", serverDef.Name);
                component.SetAttribute("ClassIdentifier", serverDef.ClassIdentifier);
                properties = Add(component, "Properties");
                AddProperty(properties, "RequiredEncryptionLevel", serverDef.BridgeEncryptionLevel == EncryptionLevels.EncryptAll ? "everything"
                    : serverDef.BridgeEncryptionLevel == EncryptionLevels.EncryptUserAndPassword ? "credentials" : "none");
                AddProperty(properties, "ServerEncryptionAlgorithms", Convert.ToString(serverDef.BridgeEncryptionAlgorithm, CultureInfo.InvariantCulture));

                bool bridge = serverDef.Protocol == Protocols.ProtocolBridge || serverDef.Protocol == Protocols.ProtocolBridgeSSL;
                XmlElement connection = Add(Add(component, "SourceConnections"), bridge ? "TCPIPConnection" : "COMConnection");
                connection.SetAttribute("HostName", Convert.ToString(serverDef.MachineDNSName, CultureInfo.InvariantCulture));
                if (bridge)
                {
                    connection.SetAttribute("ApplicationProtocol", "Bridge");
                    connection.SetAttribute("CommunicationProtocol", "TCP");
                    connection.SetAttribute("Port", serverDef.Port.ToString(CultureInfo.InvariantCulture));
                    connection.SetAttribute("Service", serverDef.ServiceName);
                }
                domainParent = Add(connection, "Domain");
                domainName = serverDef.DomainName;
            }
            else
            {
                domainParent = Add(doc, "Users");
            }
            XmlElement domain = Add(domainParent, "AuthenticationDomain");
            domain.SetAttribute("Name", domainName);
            if (login != null)
            {
                XmlElement entry = Add(Add(domain, "Logins"), "Login");
                entry.SetAttribute("UserID", login.LoginName);
                entry.SetAttribute("Password", login.Password);
            }

            try
            {
                doc.Save(path);
            }
            catch (Exception e)
            {
                if (e is IOException || e is UnauthorizedAccessException)
                {
                    throw new COMException("Error writing the configuration file " + path + ": " + e.Message, E_CONFIGFILE_WRITE);
                }
                throw;
            }
        }

        private static XmlElement Add(XmlNode parent, string name)
        {
            XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
            return (XmlElement)parent.AppendChild(doc.CreateElement(name));
        }

        private static void AddProperty(XmlElement properties, string name, string value)
        {
            XmlElement property = Add(properties, "Property");
            property.SetAttribute("PropertyName", name);
            property.SetAttribute("DefaultValue", value ?? string.Empty);
        }
    }
}
