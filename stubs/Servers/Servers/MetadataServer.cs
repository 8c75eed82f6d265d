// Stands in for the outside metadata server: one connection to it, for the login it was created for, answering
// the IOMI, security and connection-bridge calls that 006 (UserContext, Repository), 001 and 013's metadata server
// test make from its store (MetadataStore) by lookups by type, id and name. The object model's requests
// (DoRequest, GetMetadata) go to MetadataRequests.
namespace GARRETRAServers
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Xml;

    using GARRETRACombridge;
    using GARRETRAOMI;
    using SelviFen;

    public sealed class MetadataServer : ServerBase, IOMI, ISecurity, ISecurity_1_1, ICombridgeConnection
    {
        public const string ClassId = "0217E202-B560-11DB-AD91-001083FF6836";

        private readonly MetadataStore m_store;
        private readonly XmlElement m_login;

        /// <param name="login">The store's login the connection was made with.</param>
        public MetadataServer(IServerDef serverDef, string host, XmlElement login, MetadataStore store)
            : base(ClassId, Convert.ToString(serverDef.LogicalName, CultureInfo.InvariantCulture), serverDef.Name, host, login.GetAttribute("UserID"))
        {
            m_store = store;
            m_login = login;
        }

        public MetadataStore Store
        {
            get { return m_store; }
        }

        /// <summary>The identity (Person) the connected login belongs to.</summary>
        private XmlElement Person
        {
            get { return m_store.Holder(m_login, "Logins"); }
        }

        #region ICombridgeConnection

        public CONNECTION ConnectionStatus
        {
            get { return CONNECTION.STATUS_CONNECTED; }
        }

        public string LoginName
        {
            get { return m_login.GetAttribute("UserID"); }
        }

        public string DomainName
        {
            get { return m_store.DomainOf(m_login); }
        }

        /// <summary>A one-time login for the connected login, or for the login of that user id in its domain.</summary>
        public void GetNewID(string userid, out string newUserid, out string newPassword)
        {
            XmlElement login = m_login;
            if (userid.Length > 0)
            {
                login = m_store.Objects("Login").Find(l => string.Equals(l.GetAttribute("UserID"), userid, StringComparison.OrdinalIgnoreCase)
                                                          && m_store.DomainOf(l) == DomainName);
                if (login == null)
                {
                    throw new COMException("No login " + userid + " in " + DomainName + ".", E_INVALIDARG);
                }
            }
            m_store.IssueOneTimeLogin(login, out newUserid, out newPassword);
        }

        #endregion

        #region IOMI

        public void DoRequest(string inString, out string outString)
        {
            lock (m_store.Document)
            {
                if (!new MetadataRequests(m_store.Document).TryAnswer(inString, out outString))
                {
                    throw new COMException("The metadata server does not know the request " + inString + ".", E_INVALIDARG);
                }
            }
        }

        public void GetRepositories(out string Repositories, int Flags, string Options)
        {
            StringBuilder answer = new StringBuilder("<Repositories>");
            lock (m_store.Document)
            {
                foreach (XmlElement repository in m_store.Document.SelectNodes("//Repository"))
                {
                    answer.Append(((XmlElement)repository.CloneNode(false)).OuterXml);
                }
            }
            Repositories = answer.Append("</Repositories>").ToString();
        }

        /// <summary>The GetMetadataObjects request with these parts; the answer is its Objects element.</summary>
        public void GetMetadataObjects(string ReposId, string Type, out string Objects, string NS, int Flags, string Options)
        {
            XmlDocument request = new XmlDocument();
            XmlElement root = request.CreateElement("GetMetadataObjects");
            request.AppendChild(root);
            root.AppendChild(request.CreateElement("ReposId")).InnerText = ReposId;
            root.AppendChild(request.CreateElement("Type")).InnerText = Type;
            root.AppendChild(request.CreateElement("Objects"));
            root.AppendChild(request.CreateElement("NS")).InnerText = NS;
            root.AppendChild(request.CreateElement("Flags")).InnerText = Flags.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(request.CreateElement("Options")).InnerXml = Options ?? string.Empty;
            string answer;
            DoRequest(request.OuterXml, out answer);
            request.LoadXml(answer);
            Objects = request.DocumentElement["Objects"].OuterXml;
        }

        public void GetMetadata(string InMetadata, out string OutMetadata, string NS, int Flags, string Options)
        {
            lock (m_store.Document)
            {
                OutMetadata = new MetadataRequests(m_store.Document).GetMetadata(InMetadata, Flags);
            }
        }

        /// <summary>Sets the attributes given on each object named by its Id; the answer holds the objects' attributes.</summary>
        public void UpdateMetadata(string InMetadata, out string OutMetadata, string NS, int Flags, string Options)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Metadata>" + InMetadata + "</Metadata>");
            StringBuilder answer = new StringBuilder();
            lock (m_store.Document)
            {
                foreach (XmlElement asked in doc.DocumentElement.ChildNodes)
                {
                    string id = asked.HasAttribute("Id") ? asked.GetAttribute("Id") : asked.GetAttribute("id");
                    XmlElement item = m_store.Find(id);
                    if (item == null || item.LocalName != asked.LocalName)
                    {
                        throw new COMException("No " + asked.LocalName + " with Id " + id + ".", E_INVALIDARG);
                    }
                    foreach (XmlAttribute attribute in asked.Attributes)
                    {
                        if (!attribute.LocalName.Equals("Id", StringComparison.OrdinalIgnoreCase))
                        {
                            item.SetAttribute(attribute.LocalName, attribute.Value);
                        }
                    }
                    answer.Append(((XmlElement)item.CloneNode(false)).OuterXml);
                }
            }
            OutMetadata = answer.ToString();
        }

        #endregion

        #region ISecurity, ISecurity_1_1

        /// <summary>"omsobj:Person/id" of the connected identity ("") or of a login's ("LOGINID:userid"); "UNKNOWN:" for none.</summary>
        public void GetIdentity(string Login, out string Identity)
        {
            lock (m_store.Document)
            {
                XmlElement person = Person;
                if (Login.StartsWith("LOGINID:", StringComparison.OrdinalIgnoreCase))
                {
                    string userId = Login.Substring("LOGINID:".Length);
                    XmlElement login = m_store.Objects("Login").Find(l => string.Equals(l.GetAttribute("UserID"), userId, StringComparison.OrdinalIgnoreCase));
                    person = login == null ? null : m_store.Holder(login, "Logins");
                }
                Identity = person == null ? "UNKNOWN:" : "omsobj:" + person.LocalName + "/" + person.GetAttribute("Id");
            }
        }

        /// <summary>
        /// EnterprisePolicies: a row (the name asked, in upper case, and the Value) for each EnterprisePolicy element
        /// of a name asked. The store names a policy without the prefix of the server's maker: an element answers a
        /// name that equals its Name, or whose part after the first underscore does.
        /// </summary>
        public void GetInfo(string InfoType, string Options, ref Array Input, out Array Output)
        {
            if (InfoType != "EnterprisePolicies")
            {
                throw new COMException("No information of type " + InfoType + ".", E_INVALIDARG);
            }
            List<string[]> rows = new List<string[]>();
            lock (m_store.Document)
            {
                for (int i = Input.GetLowerBound(0); i <= Input.GetUpperBound(0); i++)
                {
                    string name = ((string)Input.GetValue(i, 0)).ToUpperInvariant();
                    string unprefixed = name.Substring(name.IndexOf('_') + 1);
                    foreach (XmlElement policy in m_store.Document.SelectNodes("//EnterprisePolicy"))
                    {
                        string policyName = policy.GetAttribute("Name").ToUpperInvariant();
                        if (policyName == name || policyName == unprefixed)
                        {
                            rows.Add(new[] { name, policy.GetAttribute("Value") });
                        }
                    }
                }
            }
            Output = Table(rows);
        }

        /// <summary>
        /// Rows of user id and password of the identity's logins in the domain (the connected identity for "",
        /// else the identity of that name); the options MaxListLen and IncludeBlankPasswords apply.
        /// </summary>
        public void GetLoginForAuthDomain(string Identity, string AuthDomain, ref Array Options, out Array Logins)
        {
            int max = int.MaxValue;
            bool blanks = true;
            for (int i = Options.GetLowerBound(0); i <= Options.GetUpperBound(0); i++)
            {
                string value = (string)Options.GetValue(i, 1);
                switch ((string)Options.GetValue(i, 0))
                {
                    case "MaxListLen":
                        max = int.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "IncludeBlankPasswords":
                        blanks = value == "YES";
                        break;
                }
            }
            List<string[]> rows = new List<string[]>();
            lock (m_store.Document)
            {
                XmlElement person = Identity.Length == 0 ? Person : m_store.Objects("Person").Find(p => p.GetAttribute("Name") == Identity);
                if (person == null)
                {
                    throw new COMException("No identity " + Identity + ".", E_INVALIDARG);
                }
                foreach (XmlElement login in m_store.LoginsOf(person, AuthDomain))
                {
                    if (rows.Count < max && (blanks || login.GetAttribute("Password").Length > 0))
                    {
                        rows.Add(new[] { login.GetAttribute("UserID"), login.GetAttribute("Password") });
                    }
                }
            }
            Logins = Table(rows);
        }

        private static string[,] Table(List<string[]> rows)
        {
            string[,] table = new string[rows.Count, 2];
            for (int i = 0; i < rows.Count; i++)
            {
                table[i, 0] = rows[i][0];
                table[i, 1] = rows[i][1];
            }
            return table;
        }

        #endregion
    }
}
