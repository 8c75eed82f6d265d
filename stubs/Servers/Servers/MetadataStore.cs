// Stands in for the outside metadata server's repository: the XML store (MetadataStore.xml, shipped next to this
// assembly; the environment variable GARRETRA_METADATA_STORE names another file) that the metadata server
// stand-in answers from and the object factory stand-in reads its server definitions and checks credentials
// from. An element with an Id is a metadata object of the type its name gives; its child elements are its
// associations, holding the associated objects themselves or references to them (<Type ObjRef="id"/>). One store
// is kept per file for the life of the process (like a running server); it is read again when the file changes.
namespace GARRETRAServers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;

    public sealed class MetadataStore
    {
        /// <summary>The environment variable that names the store file.</summary>
        public const string PathVariable = "GARRETRA_METADATA_STORE";

        /// <summary>The suffix that marks a one-time login's user id.</summary>
        public const string OneTimeSuffix = "@!*(generatedpassworddomain)*!";

        private static readonly Dictionary<string, MetadataStore> s_stores = new Dictionary<string, MetadataStore>(StringComparer.OrdinalIgnoreCase);

        private readonly Dictionary<string, XmlElement> m_oneTimeLogins = new Dictionary<string, XmlElement>();
        private readonly DateTime m_written;

        private MetadataStore(string path)
        {
            Path = path;
            m_written = File.GetLastWriteTimeUtc(path);
            Document = new XmlDocument();
            Document.XmlResolver = null;
            Document.Load(path);
        }

        public string Path { get; private set; }

        /// <summary>The store; lock it while reading or changing it.</summary>
        public XmlDocument Document { get; private set; }

        /// <summary>The file the environment variable names, else MetadataStore.xml next to this assembly.</summary>
        public static string CurrentPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable(PathVariable);
                if (string.IsNullOrEmpty(path))
                {
                    // CodeBase, not Location: a shadow-copied assembly (test runners) lies elsewhere than its files.
                    string assembly = new Uri(typeof(MetadataStore).Assembly.CodeBase).LocalPath;
                    path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(assembly), "MetadataStore.xml");
                }
                return System.IO.Path.GetFullPath(path);
            }
        }

        /// <summary>The store of the current file.</summary>
        public static MetadataStore Open()
        {
            string path = CurrentPath;
            lock (s_stores)
            {
                MetadataStore store;
                if (!s_stores.TryGetValue(path, out store) || store.m_written != File.GetLastWriteTimeUtc(path))
                {
                    store = new MetadataStore(path);
                    s_stores[path] = store;
                }
                return store;
            }
        }

        #region Objects

        /// <summary>The objects of a type (every object for null).</summary>
        public List<XmlElement> Objects(string type)
        {
            List<XmlElement> objects = new List<XmlElement>();
            foreach (XmlElement item in Document.SelectNodes("//*[@Id]"))
            {
                if (item.LocalName != "Repository" && (type == null || string.Equals(item.LocalName, type, StringComparison.OrdinalIgnoreCase)))
                {
                    objects.Add(item);
                }
            }
            return objects;
        }

        public XmlElement Find(string id)
        {
            foreach (XmlElement item in Objects(null))
            {
                if (string.Equals(item.GetAttribute("Id"), id, StringComparison.OrdinalIgnoreCase))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>The objects that an object holds or references under an association.</summary>
        public List<XmlElement> Members(XmlElement item, string association)
        {
            List<XmlElement> members = new List<XmlElement>();
            foreach (XmlNode held in item.ChildNodes)
            {
                if (held.LocalName != association)
                {
                    continue;
                }
                foreach (XmlNode member in held.ChildNodes)
                {
                    XmlElement element = member as XmlElement;
                    XmlElement target = element == null ? null : element.HasAttribute("ObjRef") ? Find(element.GetAttribute("ObjRef")) : element;
                    if (target != null)
                    {
                        members.Add(target);
                    }
                }
            }
            return members;
        }

        /// <summary>The object that holds or references an object under an association, or null.</summary>
        public XmlElement Holder(XmlElement item, string association)
        {
            foreach (XmlElement other in Objects(null))
            {
                if (Members(other, association).Contains(item))
                {
                    return other;
                }
            }
            return null;
        }

        /// <summary>The name of the authentication domain of a login or connection ("" for none).</summary>
        public string DomainOf(XmlElement item)
        {
            List<XmlElement> domains = Members(item, "Domain");
            return domains.Count > 0 ? domains[0].GetAttribute("Name") : string.Empty;
        }

        /// <summary>An identity's logins in an authentication domain.</summary>
        public List<XmlElement> LoginsOf(XmlElement person, string domain)
        {
            return Members(person, "Logins").FindAll(login => string.Equals(DomainOf(login), domain, StringComparison.OrdinalIgnoreCase));
        }

        #endregion

        #region Credentials

        /// <summary>The login of the domain with this user id, or null.</summary>
        public XmlElement FindLogin(string userId, string domain)
        {
            lock (Document)
            {
                return Objects("Login").Find(login => string.Equals(login.GetAttribute("UserID"), userId, StringComparison.OrdinalIgnoreCase)
                                                      && string.Equals(DomainOf(login), domain, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// The login of the domain with this user id and password, or a one-time login this store issued;
        /// null when none matches.
        /// </summary>
        public XmlElement Authenticate(string userId, string password, string domain)
        {
            lock (Document)
            {
                XmlElement login;
                if (m_oneTimeLogins.TryGetValue(userId + "\n" + password, out login))
                {
                    return login;
                }
                login = FindLogin(userId, domain);
                return login != null && login.GetAttribute("Password") == password ? login : null;
            }
        }

        /// <summary>
        /// A one-time login that stands for a login while the process lasts: the user id with the one-time
        /// suffix and a new password.
        /// </summary>
        public void IssueOneTimeLogin(XmlElement login, out string userId, out string password)
        {
            lock (Document)
            {
                userId = login.GetAttribute("UserID") + OneTimeSuffix;
                password = Guid.NewGuid().ToString("N");
                m_oneTimeLogins[userId + "\n" + password] = login;
            }
        }

        #endregion
    }
}
