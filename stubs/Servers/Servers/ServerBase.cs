// Stands in for what the outside servers (workspace, stored process, OLAP, object spawner, table server...)
// have in common: the server status and server information interfaces of GARRETRAIOMCommon that 013's server
// tests call. A server answers them from what it was created for (class identifier, logical name, server
// name, host, user) and from this process; while it runs it is listed among the launched servers, which the
// object spawner stand-in reports.
namespace GARRETRAServers
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;

    using GARRETRAIOMCommon;

    public abstract class ServerBase : IServerStatus, IServerInformation
    {
        /// <summary>E_INVALIDARG, the HRESULT of a call with an argument that the server does not know.</summary>
        protected const int E_INVALIDARG = unchecked((int)0x80070057);

        private static readonly List<ServerBase> s_launched = new List<ServerBase>();

        private readonly string m_dnsName;
        private readonly DateTime m_started = DateTime.Now;

        /// <param name="host">The machine the server runs on; a name that does not resolve fails here.</param>
        protected ServerBase(string classIdentifier, string logicalName, string serverName, string host, string owner)
        {
            ClassIdentifier = classIdentifier;
            LogicalName = logicalName ?? string.Empty;
            ServerName = serverName ?? string.Empty;
            Owner = owner ?? string.Empty;
            ServerID = Guid.NewGuid().ToString().ToUpperInvariant();
            m_dnsName = Dns.GetHostEntry(host).HostName;
            lock (s_launched)
            {
                s_launched.Add(this);
            }
        }

        public string ClassIdentifier { get; private set; }
        public string LogicalName { get; private set; }
        public string ServerName { get; private set; }
        public string Owner { get; private set; }
        public string ServerID { get; private set; }

        /// <summary>The servers created and not yet ended, oldest first.</summary>
        public static ServerBase[] Launched
        {
            get
            {
                lock (s_launched)
                {
                    return s_launched.ToArray();
                }
            }
        }

        /// <summary>Ends the server: it leaves the launched list.</summary>
        protected void End()
        {
            lock (s_launched)
            {
                s_launched.Remove(this);
            }
        }

        #region IServerStatus

        public string ServerStatusDNSName
        {
            get { return m_dnsName; }
        }

        /// <summary>
        /// 0 the server's ID, 1 the server's version, 2 the OS name, 3 the OS family, 4 the OS version,
        /// 5 the client's user ID.
        /// </summary>
        public void ServerStatusGetInfo(out Array SoftwareInfo)
        {
            OperatingSystem os = Environment.OSVersion;
            SoftwareInfo = new string[]
            {
                ServerID,
                typeof(ServerBase).Assembly.GetName().Version.ToString(),
                os.VersionString,
                os.Platform == PlatformID.Unix || os.Platform == PlatformID.MacOSX ? "Unix" : "Windows",
                os.Version.ToString(),
                Owner,
            };
        }

        #endregion

        #region IServerInformation

        /// <summary>One attribute of an information category: its name, type and a reader of its value.</summary>
        protected sealed class Attribute
        {
            public Attribute(string name, string type, Func<object> value)
            {
                Name = name;
                Type = type;
                Value = value;
            }

            public string Name { get; private set; }
            public string Type { get; private set; }
            public Func<object> Value { get; private set; }
        }

        /// <summary>The information categories with their attributes; servers add their own.</summary>
        protected virtual void AddCategories(IDictionary<string, Attribute[]> categories)
        {
            Process process = Process.GetCurrentProcess();
            categories.Add("Server", new[]
            {
                new Attribute("ClassIdentifier", "String", () => ClassIdentifier),
                new Attribute("LogicalName", "String", () => LogicalName),
                new Attribute("ServerName", "String", () => ServerName),
                new Attribute("ServerID", "String", () => ServerID),
                new Attribute("Owner", "String", () => Owner),
                new Attribute("StartTime", "DateTime", () => m_started),
            });
            categories.Add("Process", new[]
            {
                new Attribute("ProcessID", "Int32", () => process.Id),
                new Attribute("Threads", "Int32", () => { process.Refresh(); return process.Threads.Count; }),
                new Attribute("WorkingSet", "Int64", () => { process.Refresh(); return process.WorkingSet64; }),
                new Attribute("UpTimeSeconds", "Int64", () => (long)(DateTime.Now - m_started).TotalSeconds),
            });
        }

        private IDictionary<string, Attribute[]> Categories()
        {
            Dictionary<string, Attribute[]> categories = new Dictionary<string, Attribute[]>(StringComparer.OrdinalIgnoreCase);
            AddCategories(categories);
            return categories;
        }

        public Array ListCategories()
        {
            return new List<string>(Categories().Keys).ToArray();
        }

        public FilteredList UseCategory(string Category, string Filter)
        {
            Attribute[] attributes;
            if (!Categories().TryGetValue(Category, out attributes))
            {
                throw new COMException("The server has no information category " + Category + ".", E_INVALIDARG);
            }
            return new AttributeList(Array.FindAll(attributes, a => Matches(a.Name, Filter)));
        }

        /// <summary>
        /// An empty filter keeps every name; otherwise a name matches the filter ignoring case, with * for
        /// any run of characters.
        /// </summary>
        protected static bool Matches(string name, string filter)
        {
            if (string.IsNullOrEmpty(filter))
            {
                return true;
            }
            string pattern = "^" + Regex.Escape(filter).Replace("\\*", ".*") + "$";
            return Regex.IsMatch(name, pattern, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// The attributes of one category. GetAttributes gives five parallel arrays: 0 the names, 1 the
        /// values as text, 2 and 3 the type names, 4 the values (Int64 as a currency decimal, a ten-thousandth
        /// of the count). The values are read at each call.
        /// </summary>
        private sealed class AttributeList : FilteredList
        {
            private readonly Attribute[] m_attributes;

            public AttributeList(Attribute[] attributes)
            {
                m_attributes = attributes;
            }

            public void GetAttributes(string Filter, out Array Attributes)
            {
                Attribute[] attributes = Array.FindAll(m_attributes, a => Matches(a.Name, Filter));
                string[] names = new string[attributes.Length];
                string[] texts = new string[attributes.Length];
                string[] types = new string[attributes.Length];
                object[] values = new object[attributes.Length];
                for (int i = 0; i < attributes.Length; i++)
                {
                    object value = attributes[i].Value();
                    names[i] = attributes[i].Name;
                    types[i] = attributes[i].Type;
                    texts[i] = Convert.ToString(value, CultureInfo.InvariantCulture);
                    values[i] = attributes[i].Type == "Int64" ? (object)(Convert.ToDecimal(value) / 10000m) : value;
                }
                Attributes = new object[] { names, texts, types, types.Clone(), values };
            }
        }

        #endregion
    }
}
