// Stands in for the outside object factory's definitions (namespace SelviFen): a server definition (ServerDef),
// a login definition (LoginDef), and the server and logical-name definitions the factory reads from the metadata
// store (ServerDefs, LogicalNameDefs): each ServerComponent under a LogicalServer's UsingComponents is a server
// of that logical name, reached through its first SourceConnections connection.
namespace SelviFen
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Xml;

    using GARRETRAServers;

    public class ServerDef : IServerDef
    {
        public ServerDef()
        {
            ServiceName = Name = Description = DomainName = ClassIdentifier = ProgID = ExtraNameValuePairs = string.Empty;
            BridgeSecurityPackage = BridgeServicePrincipalName = BridgeSecurityPackageList = AuthenticationService = string.Empty;
            LogicalName = string.Empty;
            ID = string.Empty;
        }

        /// <summary>The definition of a store's server component and its logical server.</summary>
        internal ServerDef(MetadataStore store, XmlElement logicalServer, XmlElement component)
            : this()
        {
            ID = component.GetAttribute("Id");
            Name = component.GetAttribute("Name");
            Description = component.GetAttribute("Desc");
            LogicalName = logicalServer.GetAttribute("Name");
            ClassIdentifier = component.GetAttribute("ClassIdentifier");
            AuthenticationService = logicalServer.GetAttribute("AuthenticationService");
            List<XmlElement> connections = store.Members(component, "SourceConnections");
            if (connections.Count > 0)
            {
                XmlElement connection = connections[0];
                MachineDNSName = connection.GetAttribute("HostName");
                DomainName = store.DomainOf(connection);
                if (connection.LocalName == "TCPIPConnection")
                {
                    Protocol = Protocols.ProtocolBridge;
                    Port = int.Parse(connection.GetAttribute("Port"), CultureInfo.InvariantCulture);
                    ServiceName = connection.GetAttribute("Service");
                }
            }
        }

        public int Port { get; set; }
        public string ServiceName { get; set; }
        public string Name { get; set; }
        /// <summary>A host name, or an array of host names.</summary>
        public object MachineDNSName { get; set; }
        public Protocols Protocol { get; set; }
        public string Description { get; set; }
        public string DomainName { get; set; }
        public object LogicalName { get; set; }
        public EncryptionLevels BridgeEncryptionLevel { get; set; }
        public object BridgeEncryptionAlgorithm { get; set; }
        public string ClassIdentifier { get; set; }
        public string ProgID { get; set; }
        /// <summary>The store's id of the server component; empty for a definition made by new.</summary>
        public string ID { get; private set; }
        public string ExtraNameValuePairs { get; set; }
        public string BridgeSecurityPackage { get; set; }
        public string BridgeServicePrincipalName { get; set; }
        public string BridgeSecurityPackageList { get; set; }
        public string AuthenticationService { get; set; }
    }

    public class LoginDef
    {
        public LoginDef()
        {
            LoginName = Password = DomainName = string.Empty;
        }

        public string LoginName { get; set; }
        public string Password { get; set; }
        public string DomainName { get; set; }
    }

    /// <summary>The server definitions of the store, by server name.</summary>
    public class ServerDefs : IServerDefs
    {
        private readonly List<ServerDef> m_defs = new List<ServerDef>();

        internal ServerDefs(MetadataStore store)
        {
            lock (store.Document)
            {
                foreach (XmlElement logicalServer in store.Objects("LogicalServer"))
                {
                    foreach (XmlElement component in store.Members(logicalServer, "UsingComponents"))
                    {
                        if (component.LocalName == "ServerComponent")
                        {
                            m_defs.Add(new ServerDef(store, logicalServer, component));
                        }
                    }
                }
            }
        }

        public int Count
        {
            get { return m_defs.Count; }
        }

        /// <summary>The definition of that server name; for a logical name, its first server's.</summary>
        public IServerDef Item(string serverDefName)
        {
            ServerDef def = m_defs.Find(d => string.Equals(d.Name, serverDefName, StringComparison.OrdinalIgnoreCase));
            if (def == null)
            {
                def = m_defs.Find(d => string.Equals((string)d.LogicalName, serverDefName, StringComparison.OrdinalIgnoreCase));
            }
            if (def == null)
            {
                throw new COMException("No server definition " + serverDefName + ".", unchecked((int)0x80070057));
            }
            return def;
        }

        /// <summary>The server names of a logical name (none for a name the store lacks).</summary>
        public void GetNamesByLogicalName(string LogicalName, out Array serverDefNames)
        {
            List<string> names = new List<string>();
            foreach (ServerDef def in m_defs)
            {
                if (string.Equals((string)def.LogicalName, LogicalName, StringComparison.OrdinalIgnoreCase))
                {
                    names.Add(def.Name);
                }
            }
            serverDefNames = names.ToArray();
        }

        public IEnumerator GetEnumerator()
        {
            return m_defs.GetEnumerator();
        }
    }

    public class LogicalNameDef
    {
        internal LogicalNameDef(XmlElement logicalServer)
        {
            LogicalName = logicalServer.GetAttribute("Name");
            ClassIdentifier = logicalServer.GetAttribute("ClassIdentifier");
        }

        public string LogicalName { get; private set; }
        public string ClassIdentifier { get; private set; }
    }

    /// <summary>The logical servers of the store.</summary>
    public class LogicalNameDefs : IEnumerable
    {
        private readonly List<LogicalNameDef> m_defs = new List<LogicalNameDef>();

        internal LogicalNameDefs(MetadataStore store)
        {
            lock (store.Document)
            {
                foreach (XmlElement logicalServer in store.Objects("LogicalServer"))
                {
                    m_defs.Add(new LogicalNameDef(logicalServer));
                }
            }
        }

        public IEnumerator GetEnumerator()
        {
            return m_defs.GetEnumerator();
        }
    }
}
