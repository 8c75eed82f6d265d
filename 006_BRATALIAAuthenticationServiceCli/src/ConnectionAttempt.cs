using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace BRATALIA.Utilities
{
    /// <summary>
    /// One attempt of the object factory's creation log (a connectionAttempt element): where it connected, as
    /// whom, and how it went.
    /// </summary>
    public class ConnectionAttempt
    {
        private readonly XmlNode attempt;

        public ConnectionAttempt(XmlNode connectionAttempt)
        {
            attempt = connectionAttempt;
        }

        /// <summary>
        /// The lines of the description: its text, then the text of each of its elements (the server's
        /// messages). "Connected." for a connection made.
        /// </summary>
        public string[] GetDescription()
        {
            List<string> lines = new List<string>();
            XmlNode description = attempt.SelectSingleNode("description");
            if (description != null)
            {
                foreach (XmlNode node in description.ChildNodes)
                {
                    string line = node.NodeType == XmlNodeType.Element ? node.InnerText : node.Value;
                    if (line.Trim().Length > 0)
                    {
                        lines.Add(line);
                    }
                }
            }
            return lines.ToArray();
        }

        public string GARRETRAMachineDnsName
        {
            get { return Text("machineDNSName"); }
        }

        public string GARRETRALogin
        {
            get { return Text("login"); }
        }

        public string GARRETRADomain
        {
            get { return Text("domain"); }
        }

        private string Text(string name)
        {
            XmlNode node = attempt.SelectSingleNode(name);
            return node == null ? string.Empty : node.InnerText;
        }
    }

    /// <summary>
    /// The attempts of an object factory's creation log (a connectionAttempts document), oldest first.
    /// </summary>
    public class ConnectionAttemptCollection : IEnumerable
    {
        private readonly List<ConnectionAttempt> attempts = new List<ConnectionAttempt>();

        /// <summary>
        /// Throws XmlException for text that is not XML.
        /// </summary>
        public ConnectionAttemptCollection(string creationLog)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(creationLog);
            foreach (XmlNode node in doc.SelectNodes("/connectionAttempts/connectionAttempt"))
            {
                attempts.Add(new ConnectionAttempt(node));
            }
        }

        public int Count
        {
            get { return attempts.Count; }
        }

        public ConnectionAttempt GetConnectionAttempt(int index)
        {
            return attempts[index];
        }

        public IEnumerator GetEnumerator()
        {
            return attempts.GetEnumerator();
        }
    }
}
