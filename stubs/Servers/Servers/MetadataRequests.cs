// Stands in for the outside metadata server's answers to the requests of the metadata object model (001):
// GetMetadataObjects by type with an XMLSelect search and templates, GetMetadata with attributes and
// associations, AddMetadata, GetUserFolders, GetResponsibleParty and AddResponsibleParty. It answers from the
// metadata objects of the store: an element with an Id is an object of the type its name gives; its child
// elements are its associations, holding either the associated objects themselves or references to them
// (<Type ObjRef="id"/>). An association seen from the other side (a tree's ParentTree is the SubTrees that hold
// it) is found through the pairs below.
namespace GARRETRAServers
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Xml;

    internal sealed class MetadataRequests
    {
        /// <summary>OMI_TEMPLATE, OMI_ALL_SIMPLE and OMI_GET_METADATA of the request flags.</summary>
        private const int OMI_ALL_SIMPLE = 0x8;
        private const int OMI_GET_METADATA = 0x100;

        /// <summary>E_INVALIDARG, the HRESULT of a request naming an object or identity the store lacks.</summary>
        private const int E_INVALIDARG = unchecked((int)0x80070057);

        private static readonly string[][] s_inverses =
        {
            new[] { "ParentTree", "SubTrees" },
            new[] { "Trees", "Members" },
            new[] { "SoftwareComponents", "SoftwareTrees" },
            new[] { "DeployedComponents", "DataPackages" },
            new[] { "UsedByComponents", "UsingComponents" },
        };

        private readonly XmlDocument m_store;
        private Dictionary<string, XmlElement> m_objects;

        /// <param name="store">The store; objects added by requests go under its document element.</param>
        public MetadataRequests(XmlDocument store)
        {
            m_store = store;
        }

        /// <summary>Answers a DoRequest request this class knows; false for any other request.</summary>
        public bool TryAnswer(string request, out string response)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(request);
            XmlElement root = doc.DocumentElement;
            m_objects = IndexObjects();
            switch (root.LocalName)
            {
                case "GetMetadataObjects":
                    GetMetadataObjects(root);
                    break;
                case "GetMetadata":
                    GetMetadata(root);
                    break;
                case "AddMetadata":
                    AddMetadata(root);
                    break;
                case "GetUserFolders":
                    GetUserFolders(root);
                    break;
                case "GetResponsibleParty":
                    GetResponsibleParty(root, false);
                    break;
                case "AddResponsibleParty":
                    GetResponsibleParty(root, true);
                    break;
                default:
                    response = null;
                    return false;
            }
            response = doc.OuterXml;
            return true;
        }

        /// <summary>IOMI.GetMetadata: the one object that the element names, with what it asks for.</summary>
        public string GetMetadata(string metadata, int flags)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(metadata);
            m_objects = IndexObjects();
            return Render(doc, Find(doc.DocumentElement), doc.DocumentElement, flags, new Templates(null), new List<string>()).OuterXml;
        }

        #region Requests

        private void GetMetadataObjects(XmlElement request)
        {
            string type = Text(request, "Type");
            string repository = RepositoryPrefix(Text(request, "ReposId"));
            int flags = Flags(request);
            XmlElement options = Child(request, "Options");
            XmlElement select = Child(options, "XMLSelect");
            Search search = select == null ? null : Search.Parse(AttributeOf(select, "search"), this);
            Templates templates = new Templates(Child(options, "Templates"));

            XmlElement objects = Child(request, "Objects");
            if (objects == null)
            {
                objects = (XmlElement)request.InsertAfter(request.OwnerDocument.CreateElement("Objects"), Child(request, "Type"));
            }
            objects.RemoveAll();
            foreach (XmlElement item in m_objects.Values)
            {
                if (!Same(item.LocalName, type)
                    || (repository.Length > 0 && !item.GetAttribute("Id").StartsWith(repository + ".", StringComparison.OrdinalIgnoreCase))
                    || (search != null && !search.Matches(item)))
                {
                    continue;
                }
                if ((flags & OMI_GET_METADATA) == 0)
                {
                    objects.AppendChild(Brief(request.OwnerDocument, item));
                }
                else
                {
                    objects.AppendChild(Render(request.OwnerDocument, item, null, flags, templates, new List<string>()));
                }
            }
        }

        private void GetMetadata(XmlElement request)
        {
            int flags = Flags(request);
            Templates templates = new Templates(Child(Child(request, "Options"), "Templates"));
            XmlElement metadata = Child(request, "Metadata");
            foreach (XmlElement asked in Elements(metadata))
            {
                metadata.ReplaceChild(Render(request.OwnerDocument, Find(asked), asked, flags, templates, new List<string>()), asked);
            }
        }

        /// <summary>
        /// Adds each object of the request, with the objects of its associations; an association member
        /// with ObjRef links an existing object. The answer is the request with the new objects' ids.
        /// </summary>
        private void AddMetadata(XmlElement request)
        {
            string repository = RepositoryPrefix(Text(request, "ReposId"));
            foreach (XmlElement added in Elements(Child(request, "Metadata")))
            {
                m_store.DocumentElement.AppendChild(Create(added, repository));
            }
        }

        /// <summary>
        /// A person's folders: the home folder is the folder named after the person in the root folder
        /// User Folders; any other folder name is a folder of that name in the home folder.
        /// </summary>
        private void GetUserFolders(XmlElement request)
        {
            foreach (XmlElement asked in Elements(request))
            {
                XmlElement folder = null;
                foreach (XmlElement users in RootFolders())
                {
                    if (users.GetAttribute("Name") == "User Folders")
                    {
                        folder = SubFolder(users, asked.GetAttribute("PersonName"));
                    }
                }
                if (folder != null && asked.GetAttribute("FolderName") != "Home Folder")
                {
                    folder = SubFolder(folder, asked.GetAttribute("FolderName"));
                }
                if (folder != null)
                {
                    asked.SetAttribute("Id", folder.GetAttribute("Id"));
                    asked.SetAttribute("Name", folder.GetAttribute("Name"));
                }
            }
        }

        /// <summary>
        /// The responsibility (Role) that the identity (a Person or IdentityGroup by name; none for an empty
        /// name) holds; Add creates it when there is none. Without one the element is answered without an Id.
        /// </summary>
        private void GetResponsibleParty(XmlElement request, bool add)
        {
            XmlElement asked = Child(request, "ResponsibleParty");
            string name = asked.GetAttribute("IdentityName");
            string role = asked.GetAttribute("Responsibility");
            XmlElement identity = null;
            foreach (XmlElement item in m_objects.Values)
            {
                if ((item.LocalName == "Person" || item.LocalName == "IdentityGroup") && item.GetAttribute("Name") == name)
                {
                    identity = item;
                }
            }
            if (name.Length > 0 && identity == null)
            {
                throw new COMException("No identity named " + name + ".", E_INVALIDARG);
            }

            XmlElement party = null;
            foreach (XmlElement item in m_objects.Values)
            {
                if (item.LocalName == "ResponsibleParty" && item.GetAttribute("Role") == role)
                {
                    List<XmlElement> identities = Members(item, "Identities");
                    if (identity == null ? identities.Count == 0 : identities.Contains(identity))
                    {
                        party = item;
                    }
                }
            }
            if (party == null && add)
            {
                party = m_store.CreateElement("ResponsibleParty");
                party.SetAttribute("Id", NewId(RepositoryPrefix(FoundationId())));
                m_objects[party.GetAttribute("Id")] = party;
                party.SetAttribute("Name", name);
                party.SetAttribute("Role", role);
                if (identity != null)
                {
                    XmlElement reference = m_store.CreateElement(identity.LocalName);
                    reference.SetAttribute("ObjRef", identity.GetAttribute("Id"));
                    party.AppendChild(m_store.CreateElement("Identities")).AppendChild(reference);
                }
                m_store.DocumentElement.AppendChild(party);
            }
            if (party != null)
            {
                asked.SetAttribute("Id", party.GetAttribute("Id"));
                asked.SetAttribute("Name", party.GetAttribute("Name"));
                asked.SetAttribute("Role", party.GetAttribute("Role"));
            }
        }

        #endregion

        #region Store

        private Dictionary<string, XmlElement> IndexObjects()
        {
            Dictionary<string, XmlElement> objects = new Dictionary<string, XmlElement>(StringComparer.OrdinalIgnoreCase);
            foreach (XmlElement item in m_store.SelectNodes("//*[@Id]"))
            {
                if (item.LocalName != "Repository")
                {
                    objects[item.GetAttribute("Id")] = item;
                }
            }
            return objects;
        }

        private XmlElement Find(XmlElement asked)
        {
            XmlElement item;
            string id = asked.HasAttribute("Id") ? asked.GetAttribute("Id") : asked.GetAttribute("id");
            if (!m_objects.TryGetValue(id, out item) || !Same(item.LocalName, asked.LocalName))
            {
                throw new COMException("No " + asked.LocalName + " with Id " + id + ".", E_INVALIDARG);
            }
            return item;
        }

        /// <summary>
        /// The objects of an association: those the object holds or references under it, and those that
        /// hold or reference the object under the association's other side.
        /// </summary>
        internal List<XmlElement> Members(XmlElement item, string association)
        {
            List<XmlElement> members = new List<XmlElement>();
            foreach (XmlElement held in Elements(item))
            {
                if (held.LocalName == association)
                {
                    foreach (XmlElement member in Elements(held))
                    {
                        XmlElement target = Target(member);
                        if (target != null && !members.Contains(target))
                        {
                            members.Add(target);
                        }
                    }
                }
            }
            string inverse = Inverse(association);
            if (inverse != null)
            {
                foreach (XmlElement other in m_objects.Values)
                {
                    if (!members.Contains(other) && Members(other, inverse, item))
                    {
                        members.Add(other);
                    }
                }
            }
            return members;
        }

        private bool Members(XmlElement item, string association, XmlElement member)
        {
            foreach (XmlElement held in Elements(item))
            {
                if (held.LocalName == association)
                {
                    foreach (XmlElement candidate in Elements(held))
                    {
                        if (Target(candidate) == member)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private XmlElement Target(XmlElement member)
        {
            XmlElement target;
            if (member.HasAttribute("ObjRef"))
            {
                return m_objects.TryGetValue(member.GetAttribute("ObjRef"), out target) ? target : null;
            }
            return member.HasAttribute("Id") ? member : null;
        }

        private static string Inverse(string association)
        {
            foreach (string[] pair in s_inverses)
            {
                if (pair[0] == association)
                {
                    return pair[1];
                }
                if (pair[1] == association)
                {
                    return pair[0];
                }
            }
            return null;
        }

        /// <summary>The folders (trees) of the root software component.</summary>
        private List<XmlElement> RootFolders()
        {
            List<XmlElement> folders = new List<XmlElement>();
            foreach (XmlElement item in m_objects.Values)
            {
                if (item.LocalName == "SoftwareComponent")
                {
                    folders.AddRange(Members(item, "SoftwareTrees"));
                }
            }
            return folders;
        }

        private XmlElement SubFolder(XmlElement folder, string name)
        {
            foreach (XmlElement sub in Members(folder, "SubTrees"))
            {
                if (sub.GetAttribute("Name") == name)
                {
                    return sub;
                }
            }
            return null;
        }

        private string FoundationId()
        {
            XmlElement repository = (XmlElement)m_store.SelectSingleNode("//Repository[@RepositoryType='FOUNDATION']");
            return repository.GetAttribute("Id");
        }

        /// <summary>The repository part of the ids of its objects: A5XXXXXX of A0000001.A5XXXXXX.</summary>
        private static string RepositoryPrefix(string repositoryId)
        {
            string[] parts = repositoryId.Trim().Split('.');
            return parts[parts.Length - 1];
        }

        private string NewId(string repository)
        {
            for (int n = 1; ; n++)
            {
                string id = string.Format(CultureInfo.InvariantCulture, "{0}.AN{1:D6}", repository, n);
                if (!m_objects.ContainsKey(id))
                {
                    return id;
                }
            }
        }

        private XmlElement Create(XmlElement added, string repository)
        {
            XmlElement item = m_store.CreateElement(added.LocalName);
            foreach (XmlAttribute attribute in added.Attributes)
            {
                item.SetAttribute(attribute.LocalName, attribute.Value);
            }
            item.SetAttribute("Id", NewId(repository));
            m_objects[item.GetAttribute("Id")] = item;
            added.SetAttribute("Id", item.GetAttribute("Id"));
            foreach (XmlElement association in Elements(added))
            {
                XmlElement held = (XmlElement)item.AppendChild(m_store.CreateElement(association.LocalName));
                foreach (XmlElement member in Elements(association))
                {
                    if (member.HasAttribute("ObjRef"))
                    {
                        held.AppendChild(m_store.ImportNode(member, false));
                    }
                    else
                    {
                        held.AppendChild(Create(member, repository));
                    }
                }
            }
            return item;
        }

        #endregion

        #region Answers

        private static XmlElement Brief(XmlDocument doc, XmlElement item)
        {
            XmlElement answer = doc.CreateElement(item.LocalName);
            answer.SetAttribute("Id", item.GetAttribute("Id"));
            answer.SetAttribute("Name", item.GetAttribute("Name"));
            return answer;
        }

        /// <summary>
        /// An object with its Id and Name; the attributes that the asking element or the template of its type
        /// names (all of them with OMI_ALL_SIMPLE); and the associations that they name, each member answered
        /// the same way (an association search keeps the members it matches; an empty association is left
        /// out; an object met again below itself is answered without associations).
        /// </summary>
        private XmlElement Render(XmlDocument doc, XmlElement item, XmlElement asked, int flags, Templates templates, List<string> above)
        {
            XmlElement answer = Brief(doc, item);
            XmlElement template = templates.For(item.LocalName);
            foreach (XmlAttribute attribute in item.Attributes)
            {
                if ((flags & OMI_ALL_SIMPLE) != 0 || Names(asked, attribute.LocalName) || Names(template, attribute.LocalName))
                {
                    answer.SetAttribute(attribute.LocalName, attribute.Value);
                }
            }
            if (above.Contains(item.GetAttribute("Id")))
            {
                return answer;
            }
            above.Add(item.GetAttribute("Id"));
            foreach (XmlElement association in Elements(asked).Concat(Elements(template)))
            {
                if (Child(answer, association.LocalName) != null)
                {
                    continue;
                }
                string searchText = AttributeOf(association, "search");
                Search search = searchText.Length == 0 ? null : Search.Parse(searchText, this);
                XmlElement held = doc.CreateElement(association.LocalName);
                foreach (XmlElement member in Members(item, association.LocalName))
                {
                    if (search == null || search.Matches(member))
                    {
                        held.AppendChild(Render(doc, member, null, flags, templates, above));
                    }
                }
                if (held.HasChildNodes)
                {
                    answer.AppendChild(held);
                }
            }
            above.Remove(item.GetAttribute("Id"));
            return answer;
        }

        private static bool Names(XmlElement asked, string attribute)
        {
            return asked != null && attribute != "ObjRef" && asked.HasAttribute(attribute);
        }

        private sealed class Templates
        {
            private readonly Dictionary<string, XmlElement> m_templates = new Dictionary<string, XmlElement>();

            public Templates(XmlElement templates)
            {
                foreach (XmlElement template in Elements(templates))
                {
                    m_templates[template.LocalName] = template;
                }
            }

            public XmlElement For(string type)
            {
                XmlElement template;
                return m_templates.TryGetValue(type, out template) ? template : null;
            }
        }

        #endregion

        #region XML helpers

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static IEnumerable<XmlElement> Elements(XmlElement parent)
        {
            List<XmlElement> elements = new List<XmlElement>();
            if (parent != null)
            {
                foreach (XmlNode node in parent.ChildNodes)
                {
                    if (node is XmlElement)
                    {
                        elements.Add((XmlElement)node);
                    }
                }
            }
            return elements;
        }

        /// <summary>The child element of that name, in any letter case (requests write XMLSelect and XMLSELECT).</summary>
        private static XmlElement Child(XmlElement parent, string name)
        {
            foreach (XmlElement child in Elements(parent))
            {
                if (Same(child.LocalName, name))
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>The value of the attribute of that name in any letter case, or "".</summary>
        internal static string AttributeOf(XmlElement element, string name)
        {
            foreach (XmlAttribute attribute in element.Attributes)
            {
                if (Same(attribute.LocalName, name))
                {
                    return attribute.Value;
                }
            }
            return string.Empty;
        }

        private static string Text(XmlElement parent, string name)
        {
            XmlElement child = Child(parent, name);
            return child == null ? string.Empty : child.InnerText.Trim();
        }

        private static int Flags(XmlElement request)
        {
            int flags;
            int.TryParse(Text(request, "Flags"), NumberStyles.Integer, CultureInfo.InvariantCulture, out flags);
            return flags;
        }

        #endregion
    }
}
