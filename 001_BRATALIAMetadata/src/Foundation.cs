/*
 * Connects to a metadata server's Foundation repository and builds and sends the XML requests used
 * to read its objects. GetFoundation keeps one instance per UserContext in that context's
 * ObjectKeeper. Refresh loads, in order, the repository id, the root SoftwareComponent id and a
 * table of TypeDefinitions keyed by lowercase name. OMSOBJ and sbip paths are parsed into
 * ParsedPath values. GenerateXmlSelectSearchAttribute and GenerateGetMetadataObjectsQuery turn
 * those into GetMetadataObjects requests, and ExtractMetadata wraps each returned node in a
 * Root-derived object. Dispose removes the instance from the cache, and the parsing and query
 * methods refuse to run afterwards.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Xml;
using System.Xml.XPath;

using BRATALIA.AuthenticationService.ClientUserContext;

namespace BRATALIA.Metadata
{

    /// <summary>
    ///     Represents a Foundation repository via a <see cref="Foundation"/> object.
    /// </summary>
    /// <remarks>
    ///     <para>You create a new <see cref="Foundation"/> object by passing 
    ///     a valid <see cref="BRATALIA.AuthenticationService.ClientUserContext.UserContext">BRATALIA.AuthenticationService.ClientUserContext.UserContext</see> 
    ///     object through the <see cref="Foundation.GetFoundation" qualifyHint="false"/> 
    ///     method.  This call attempts to verify that the 
    ///     <see cref="BRATALIA.AuthenticationService.ClientUserContext.UserContext">BRATALIA.AuthenticationService.ClientUserContext.UserContext</see><c>.Repository.Omi</c> 
    ///     is valid by attempting to locate the repository whose type is 
    ///     'FOUNDATION'.</para>
    /// </remarks>
    public sealed class Foundation : IDisposable
    {
        /// <summary>
        /// Key under which the instance is stored in the UserContext's ObjectKeeper. GetFoundation
        /// and Dispose both use it, so each context holds at most one cached Foundation.
        /// </summary>
        private const string _objectKeeperName = "Foundation";
        /// <summary>
        /// Connection behind every server request this class makes. Dispose sets it to null, and
        /// GetFoundation reattaches a context to a cached instance that is flagged as disposed.
        /// </summary>
        private BRATALIA.AuthenticationService.ClientUserContext.UserContext _userContext;

        #region " Constructors "


        /// <summary>
        ///   Creates a <see cref="Foundation"/> object and initializes its 
        ///   public properties.
        /// </summary>
        /// <param name="userContext">
        ///   A connected <see cref="BRATALIA.AuthenticationService.ClientUserContext.UserContext"/> 
        ///   object used to establish access to a GARRETRA Object Server.
        /// </param>
        public static Foundation GetFoundation(BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext)
        {


            // Checked before taking the shared lock, so a null context fails without waiting on
            // other callers.
            if (userContext == null)
                throw new ArgumentNullException(String.Format(InvariantCulture, Localize.Argument_cannot_be_null, "userContext")); ;

            // _ucSync is static, so lookups, creation and disposal for all user contexts run one
            // at a time. This keeps the ObjectKeeper check and the Add together, so two threads
            // cannot both create a Foundation for the same context.
            lock (_ucSync)
            {
                Foundation foundation = null;

                // Check to see if this sid has a foundation
                if (userContext.ObjectKeeper.ContainsKey(_objectKeeperName))
                    foundation = (Foundation)userContext.ObjectKeeper[_objectKeeperName];

                // A cached instance flagged as disposed is not replaced: it gets the supplied
                // context and its repository data is reloaded through Refresh.
                if (foundation != null && foundation._disposed)
                {
                    foundation._userContext = userContext;
                    foundation.Refresh();
                }

                // With nothing cached, the constructor runs Refresh, so loading finishes or throws
                // before the Add. A failed load leaves nothing in ObjectKeeper, and the next call
                // tries again.
                if (foundation is null)
                {
                    foundation = new Foundation(userContext);
                    userContext.ObjectKeeper.Add(_objectKeeperName, foundation);
                }

                return foundation;
            }
        }


        /// <summary>
        /// Private, so instances come only through GetFoundation and its cache.
        /// </summary>
        private Foundation(BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext)
        {
            _userContext = userContext;
            // Refresh must run after _userContext is set, because each loading step gets the
            // repository interface from it.
            Refresh();
            // The logged Id is the Foundation repository id that Refresh has just set.
            Logger.Log.DebugFormat("New Foundation object ({0}) created", Id);
        }

        #endregion
        #region " Public  Methods "

        /// <summary>
        /// Locks are taken in the order _ucSync, _disposeKeeper, this. GetFoundation also holds
        /// _ucSync, so no context can fetch this instance while it is being removed.
        /// </summary>
        public void Dispose()
        {
            lock (_ucSync)
            {
                lock (_disposeKeeper)
                {
                    // Second and later calls return here, so disposing more than once has no
                    // further effect.
                    if (_disposed)
                        return;

                    _disposed = true;
                }

                lock (this)
                {
                    // Removing the cache entry makes the next GetFoundation for this context build
                    // a new, freshly loaded Foundation.
                    _userContext.ObjectKeeper.Remove(_objectKeeperName);
                    _typeDefinitions = null;
                    _userContext = null;
                    GC.SuppressFinalize(this);
                }
            }
        }


        /// <summary>
        /// Reloads all state that comes from the server under a lock on this instance. Dispose
        /// takes the same lock when it clears fields, so a reload and a clear do not overlap.
        /// </summary>
        public void Refresh()
        {

            lock (this)
            {
                Logger.Log.Info("Creating/Refreshing the Foundation object.");

                // Order matters: FindFoundationRepository sets _id, and the two following requests
                // put _id in their ReposId element.
                FindFoundationRepository();
                GetSoftwareComponentId();
                GetTypeDefinitions();
            }

        }


        /// <summary>
        ///   Locates the Foundation repository in the associated user context's metadata server.
        /// </summary>

        private void FindFoundationRepository()
        {
            string repo;
            GARRETRAOMI.IOMI o = (GARRETRAOMI.IOMI)_userContext.GetRepository().IOmi;
            // GetRepositories returns the server's repository list as XML through the out
            // parameter; the reply is parsed below.
            o.GetRepositories(out repo, 1, "");

            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(repo);
            XmlNodeList nodeColl = xDoc.SelectNodes("/Repositories/Repository");
            // An empty list means the server reported no repositories at all. Loading stops with
            // an ArgumentException.
            if (nodeColl.Count < 1)
            {
                Logger.Log.Fatal(Localize.No_Foundation_repository_found);
                Logger.Log.Fatal("No Foundation basesitory found!!");
                throw new ArgumentException(Localize.No_Foundation_repository_found);
            }

            XmlNode node = null;
            // Every Repository node is checked. A node without an Id aborts the whole search, even
            // when it is not of the Foundation type.
            foreach (XmlNode n in nodeColl)
            {
                if (n.Attributes["Id"] == null)
                {
                    Logger.Log.Fatal(Localize.Repository_does_not_have_an_Id);
                    Logger.Log.Fatal("Repository does not have an id ... is that even possible?!!");
                    throw new ArgumentException(Localize.Repository_does_not_have_an_Id);
                }

                if (n.Attributes["RepositoryType"] != null)
                {
                    // The type comparison ignores case under the invariant culture, so
                    // "Foundation" and "FOUNDATION" both match.
                    if (string.Compare(n.Attributes["RepositoryType"].Value, "FOUNDATION", true, InvariantCulture) == 0)
                    {

                        // The first Foundation repository in document order is kept. Any later one
                        // is only logged as an error and does not change the selection.
                        if (node != null)
                        {
                            Logger.Log.Error(Localize.More_than_one_Foundation_repository_found);
                            Logger.Log.Error("More than one Foundation repository found!!");
                        }
                        else
                            node = n;
                    }
                }
            }

            // Repositories were listed, but none has the FOUNDATION type.
            if (node == null)
            {
                Logger.Log.Fatal(Localize.No_Foundation_repository_found);
                throw new ArgumentException(Localize.No_Foundation_repository_found);
            }

            // Id is present, because the loop above checked it. Name and Desc are optional and
            // keep their previous values, empty on first load, when the attribute is missing.
            _id = node.Attributes["Id"].Value;
            Logger.Log.InfoFormat("Foundation repository id is {0}.", _id);
            if (node.Attributes["Name"] != null)
            {
                _name = node.Attributes["Name"].Value;
            }

            if (node.Attributes["Desc"] != null)
            {
                _desc = node.Attributes["Desc"].Value;
            }
        }



        /// <summary>
        ///   Obtains the SoftwareComponent id of the GARRETRA Folder structure root.
        /// </summary>

        private void GetSoftwareComponentId()
        {
            // Depends on _id, which FindFoundationRepository sets.
            GARRETRAOMI.IOMI o = (GARRETRAOMI.IOMI)_userContext.GetRepository().IOmi;

            XmlDocument xDoc = new XmlDocument();
            // Asks the Foundation repository for SoftwareComponent objects named 'BIP Service',
            // with flag value 128 and an XMLSelect filter in Options.
            xDoc.LoadXml(" <GetMetadataObjects>\n                                <ReposId>" + _id + @"</ReposId>
                                <Type>SoftwareComponent</Type>
                                <Objects/>
                                <NS>GARRETRA</NS>
                                <Flags>" + (128).ToString(InvariantCulture) + @"</Flags>
                                <Options>
                                    <XMLSelect search=""*[@Name='BIP Service']""/>
                                </Options>
                            </GetMetadataObjects>");

            string response = "";
            // DoRequest sends the request text and returns the reply XML in response. The reply is
            // then loaded into the same XmlDocument in place of the request.
            o.DoRequest(xDoc.OuterXml.ToString(), out response);

            xDoc.LoadXml(response);

            XmlNodeList nodeColl = xDoc.SelectNodes("/GetMetadataObjects/Objects/SoftwareComponent");
            // Exactly one matching component is required. None raises the 'missing' error and more
            // than one raises the 'corrupted' error, both as ArgumentException.
            if (nodeColl.Count < 1)
            {
                Logger.Log.Fatal(Localize.The_GARRETRA_folders_structure_is_missing);
                Logger.Log.Fatal("The_GARRETRA_folders_structure_is_missing.");
                throw new ArgumentException(Localize.The_GARRETRA_folders_structure_is_missing);
            }
            else if (nodeColl.Count > 1)
            {
                Logger.Log.Fatal(Localize.The_GARRETRA_folders_structure_is_corrupted);
                Logger.Log.Fatal("The_GARRETRA_folders_structure_is_corrupted.");
                throw new ArgumentException(Localize.The_GARRETRA_folders_structure_is_corrupted);
            }

            XmlNode node = nodeColl[0];
            if (node.Attributes["Id"] == null)
            {
                Logger.Log.Fatal(Localize.SoftwareComponent_node_does_not_have_an_Id);
                Logger.Log.Fatal("SoftwareComponent node does not have an Id?!!");
                throw new ArgumentException(Localize.SoftwareComponent_node_does_not_have_an_Id);
            }

            // This id is the anchor that FindFirstLevelFolder searches under when resolving sbip
            // paths.
            _softwareComponentId = node.Attributes["Id"].Value;
            Logger.Log.InfoFormat("Foundation repository root SoftwareComponent id is {0}.", _softwareComponentId);
        }

        /// <summary>
        /// Rebuilds _typeDefinitions from the server's TypeDefinition objects, keyed by lowercase
        /// TypeName. It then adds built-in entries for four types the server did not supply.
        /// </summary>
        private void GetTypeDefinitions()
        {
            GARRETRAOMI.IOMI o = (GARRETRAOMI.IOMI)_userContext.GetRepository().IOmi;
            XmlDocument xDoc = new XmlDocument();
            // The flags combine OMI_GET_METADATA and OMI_ALL_SIMPLE, and Options is empty, so the
            // request asks for every TypeDefinition with its simple attributes.
            xDoc.LoadXml(" <GetMetadataObjects>\n                                <ReposId>" + _id + @"</ReposId>
                                <Type>TypeDefinition</Type>
                                <Objects/>
                                <NS>GARRETRA</NS>
                                <Flags>" + (GARRETRAOMI.CONSTANTS.OMI_GET_METADATA | GARRETRAOMI.CONSTANTS.OMI_ALL_SIMPLE).ToString() + @"</Flags>
                                <Options/>
                            </GetMetadataObjects>");

            string response = "";
            o.DoRequest(xDoc.OuterXml.ToString(), out response);

            xDoc.LoadXml(response);

            XmlNodeList nodeColl = xDoc.SelectNodes("/GetMetadataObjects/Objects/TypeDefinition");
            // Cleared first, so a Refresh replaces the previous table instead of adding to it.
            _typeDefinitions.Clear();
            foreach (XmlNode node in nodeColl)
            {
                string publicType = Utils.GetOptionalAttributeValue(node, "PublicType", "").ToLower(InvariantCulture);
                // Only nodes whose PublicType is 'TypeDefinition', in any case, are used. A node
                // without PublicType reads as "" and is skipped.
                if (publicType == "typedefinition")
                {
                    // Keys are the lowercase TypeName: "StoredProcess" becomes "storedprocess",
                    // the form ParseSbip and ParsePath look up. A node without TypeName is stored
                    // under "".
                    string metaType = Utils.GetOptionalAttributeValue(node, "TypeName", "").ToLower(InvariantCulture);

                    // On a duplicate key the first node seen is kept, and the later one is only
                    // logged with both ids.
                    if (_typeDefinitions.ContainsKey(metaType))
                    {
                        TypeDefinition td = _typeDefinitions[metaType];
                        Logger.Log.DebugFormat("Duplicate TypeDefinition node named '{0}' found: node {1} duplicates node {2}", metaType, Utils.GetOptionalAttributeValue(node, "Id", "id:missing!"), td.Id);
                    }
                    else
                    {
                        _typeDefinitions.Add(metaType, new TypeDefinition(_userContext, node));
                        Logger.Log.DebugFormat("Foundation repository: TypeDefinition {0} ({1}) added.", Utils.GetOptionalAttributeValue(node, "Id", "id:missing!"), metaType);
                    }
                }
            }

            // These four blocks make sure folder, promptdefinition, promptgroup and storedprocess
            // keys exist once loading finishes. Each fallback uses the parameterless
            // TypeDefinition with only PublicType and MetadataType set, keyed by its lowercased
            // PublicType. For example, a missing "folder" entry maps public type Folder to
            // metadata type Tree.
            if (_typeDefinitions.ContainsKey("folder") == false)
            {
                Logger.Log.DebugFormat("TypeDefinition for Folder not found, adding it.");
                var folder = new TypeDefinition();
                folder.PublicType = "Folder";
                folder.MetadataType = "Tree";
                _typeDefinitions.Add(folder.PublicType.ToLower(InvariantCulture), folder);
            }


            // The prompt definition fallback maps PublicType PromptDefinition to metadata type
            // Prompt.
            if (_typeDefinitions.ContainsKey("promptdefinition") == false)
            {
                Logger.Log.DebugFormat("TypeDefinition for Folder not found, adding it.");
                var prompt = new TypeDefinition();
                prompt.PublicType = "PromptDefinition";
                prompt.MetadataType = "Prompt";
                _typeDefinitions.Add(prompt.PublicType.ToLower(InvariantCulture), prompt);
            }

            // Public and metadata type share the name PromptGroup here.
            if (_typeDefinitions.ContainsKey("promptgroup") == false)
            {
                Logger.Log.DebugFormat("TypeDefinition for Folder not found, adding it.");
                var prompt = new TypeDefinition();
                prompt.PublicType = "PromptGroup";
                prompt.MetadataType = "PromptGroup";
                _typeDefinitions.Add(prompt.PublicType.ToLower(InvariantCulture), prompt);
            }

            // A stored process falls back to metadata type ClassifierMap.
            if (_typeDefinitions.ContainsKey("storedprocess") == false)
            {
                Logger.Log.DebugFormat("TypeDefinition for Folder not found, adding it.");
                var sp = new TypeDefinition();
                sp.PublicType = "StoredProcess";
                sp.MetadataType = "ClassifierMap";
                _typeDefinitions.Add(sp.PublicType.ToLower(InvariantCulture), sp);
            }
        }

        /// <summary>
        /// Looks up the user's 'Application Data' folder each time it is read. The MetaPerson read
        /// sends one request and GetUserFolders sends another. The returned Id becomes an
        /// "OMSOBJ:Tree/" path for Folder.GetGARRETRAFolder. Any exception, a missing Folder node
        /// or an empty Id gives null.
        /// </summary>
        public PublicTypes.Folder ApplicationDataFolder
        {
            get
            {
                PublicTypes.Folder folder = null;
                var xDoc = new XmlDocument();


                string response = "";
                try
                {
                    GARRETRAOMI.IOMI o = (GARRETRAOMI.IOMI)_userContext.GetRepository().IOmi;
                    // SecurityElement.Escape replaces XML special characters, so a person name
                    // containing a quote or an ampersand still forms a valid attribute value.
                    xDoc.LoadXml(" <GetUserFolders>\n                                        <Folder PersonName='" + System.Security.SecurityElement.Escape(MetaPerson) + @"' FolderName='Application Data'/>
                                    </GetUserFolders>");

                    o.DoRequest(xDoc.OuterXml.ToString(), out response);
                    xDoc.LoadXml(response);

                    // The XPath has no leading slash and is evaluated from the document node, so
                    // it matches a Folder child of a GetUserFolders root element.
                    var node = xDoc.SelectSingleNode("GetUserFolders/Folder");

                    if (node != null)
                    {
                        string id = Utils.GetOptionalAttributeValue(node.CreateNavigator(), "Id", "");
                        if (!string.IsNullOrEmpty(id))
                        {
                            // The folder is built from the Tree id alone, e.g. Id "X" gives the
                            // path "OMSOBJ:Tree/X".
                            folder = PublicTypes.Folder.GetGARRETRAFolder(UserContext, "OMSOBJ:Tree/" + id);
                        }
                    }
                }
                catch (Exception) { }

                return folder;
            }
        }

        public string Name
        {
            get { return _name; }
        }

        public string Description
        {
            get { return _desc; }
        }

        /// <summary>
        /// Same steps as ApplicationDataFolder, but it asks GetUserFolders for 'Home Folder'. It
        /// returns null on any failure.
        /// </summary>
        public PublicTypes.Folder HomeFolder
        {
            get
            {
                PublicTypes.Folder folder = null;
                var xDoc = new XmlDocument();

                string response = "";
                try
                {
                    GARRETRAOMI.IOMI o = (GARRETRAOMI.IOMI)_userContext.GetRepository().IOmi;
                    xDoc.LoadXml(" <GetUserFolders>\n                                        <Folder PersonName='" + System.Security.SecurityElement.Escape(MetaPerson) + @"' FolderName='Home Folder'/>
                                    </GetUserFolders>");

                    o.DoRequest(xDoc.OuterXml.ToString(), out response);
                    xDoc.LoadXml(response);

                    var node = xDoc.SelectSingleNode("GetUserFolders/Folder");

                    if (node != null)
                    {
                        string id = Utils.GetOptionalAttributeValue(node.CreateNavigator(), "Id", "");
                        if (!string.IsNullOrEmpty(id))
                        {
                            folder = PublicTypes.Folder.GetGARRETRAFolder(UserContext, "OMSOBJ:Tree/" + id);
                        }
                    }
                }
                catch (Exception) { }

                return folder;
            }
        }

        public string Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Returns the Name of the identity the connection runs as, queried again on each read.
        /// "Public" is returned when the identity is not an omsobj reference, when it does not
        /// split into exactly a type and an id, or when the lookup fails or gives no Person.
        /// </summary>
        public string MetaPerson
        {
            get
            {
                string person = "Public";
                var xDoc = new XmlDocument();
                string tNode = "";

                GARRETRAOMI.IOMI o = (GARRETRAOMI.IOMI)_userContext.GetRepository().IOmi;
                // The same server object is cast to ISecurity to ask for the caller's identity.
                GARRETRAOMI.ISecurity sec = (GARRETRAOMI.ISecurity)o;
                string id;
                sec.GetIdentity("", out id);
                // The prefix test ignores case, so OMSOBJ: and omsobj: both pass, and Substring(7)
                // drops those seven characters.
                if (id.StartsWith("omsobj:", StringComparison.InvariantCultureIgnoreCase))
                {
                    string[] idParts = id.Substring(7).Split('/');
                    // Only the Type/Id form is used: "omsobj:Person/X" gives "Person" and "X". A
                    // reference with more or fewer slashes keeps "Public".
                    if (idParts.Length == 2)
                    {
                        // Builds a query element named after the identity's type and carrying its
                        // Id. The empty Name, Title and DisplayName attributes are the ones the
                        // reply should fill.
                        tNode = string.Format(InvariantCulture, @"<{0} Id=""{1}"" Name="""" Title="""" DisplayName="""" />", idParts[0], idParts[1]);

                        try
                        {
                            string reply;
                            o.GetMetadata(tNode, out reply, "GARRETRA", 0, "");
                            xDoc.LoadXml(reply);
                            // Only a reply whose root is Person gives a name. A Person without a
                            // Name attribute still gives "Public".
                            var node = xDoc.SelectSingleNode("Person");

                            if (node != null)
                                person = Utils.GetOptionalAttributeValue(node.CreateNavigator(), "Name", "Public");
                        }
                        catch (Exception) { }
                    }

                }

                return person;
            }
        }

        /// <summary>
        /// Same steps as ApplicationDataFolder, but it asks GetUserFolders for 'My Folder'. It
        /// returns null on any failure.
        /// </summary>
        public PublicTypes.Folder MyFolder
        {
            get
            {
                PublicTypes.Folder folder = null;
                var xDoc = new XmlDocument();


                string response = "";
                try
                {
                    GARRETRAOMI.IOMI o = (GARRETRAOMI.IOMI)_userContext.GetRepository().IOmi;
                    xDoc.LoadXml(" <GetUserFolders>\n                                        <Folder PersonName='" + System.Security.SecurityElement.Escape(MetaPerson) + @"' FolderName='My Folder'/>
                                    </GetUserFolders>");

                    o.DoRequest(xDoc.OuterXml.ToString(), out response);
                    xDoc.LoadXml(response);

                    var node = xDoc.SelectSingleNode("GetUserFolders/Folder");

                    if (node != null)
                    {
                        string id = Utils.GetOptionalAttributeValue(node.CreateNavigator(), "Id", "");
                        if (!string.IsNullOrEmpty(id))
                        {
                            folder = PublicTypes.Folder.GetGARRETRAFolder(UserContext, "OMSOBJ:Tree/" + id);
                        }
                    }
                }
                catch (Exception) { }

                return folder;
            }
        }

        /// <summary>
        ///   Returns the SoftwareComponent ID of the root subtree.
        /// </summary>
        public string RootSoftwareComponentId
        {
            // Empty until Refresh has run GetSoftwareComponentId successfully.
            get { return _softwareComponentId; }
        }

        /// <summary>
        ///   Gets the <see cref="UserContext"/> object associated with this object.
        /// </summary>
        /// <value>
        ///   A BRATALIA.AuthenticationService.ClientUserContext.UserContext object
        /// </value>
        public BRATALIA.AuthenticationService.ClientUserContext.UserContext UserContext
        {
            get
            {
                // Null after Dispose.
                return _userContext;
            }
        }


        public ReadOnlyKeyedList<string, TypeDefinition> TypeDefinitions
        {
            // A read-only view of the lowercase-keyed table, so callers look up with lowercase
            // keys such as "folder" or "storedprocess".
            get { return _typeDefinitions.AsReadOnlyKeyedList; }
        }

        /// <summary>
        ///     Returns a string representation of this object.
        /// </summary>
        /// <returns>
        ///     The string representation of this <see cref="Foundation"/> object.
        /// </returns>
        /// <remarks>
        ///     <para>
        ///         This method of <see cref="Foundation"/> returns the <see cref="Foundation.Name"/>
        ///         property value.
        ///     </para>
        /// </remarks>
        public override string ToString()
        {
            // Empty when the Foundation repository node had no Name attribute.
            return Name;
        }
        #endregion

        #region " Private Methods "


        private static string ConvertToRepositoryId(string metadataId)
        {
            /*
                 * Metadata obejct ids come in several forms.
                 * 
                 * Long Repository id : A0000001.06000000
                 * Long Object id     : A0000001.A21W0C9S
                 * Short Repository id: 06000000
                 * Short object id    : A21W0C9S
                 * Mixed forms
                 * 06000000.A53010OM
                 * A53010OM.06000000
                 * 
                 * This method converts the passed metadata id to a form similar
                 * to  A0000001.06000000.
                 * 
                 */

            if (metadataId == null)
                throw new ArgumentNullException(String.Format(CultureInfo.CurrentCulture, Localize.Argument_cannot_be_null, "id"));

            string id = metadataId.Trim();

            // Length 0 is also covered by the != 17 test. After trimming, the id must be exactly
            // eight characters, a dot, and eight characters, so the short forms are rejected here.
            if (id.Length == 0 || id.Length != 17 || id.Substring(8, 1) != ".")
                throw new ArgumentException(Localize.A_metadata_id_must_have_the_form, "id");

            string retId;
            string[] idParts = id.Trim().Split('.');
            // If the first segment is not A0000001, it is taken as the repository part and
            // prefixed. "06000000.A53010OM" becomes "A0000001.06000000" and "A53010OM.06000000"
            // becomes "A0000001.A53010OM", while "A0000001.06000000" comes back unchanged.
            if (idParts[0] != "A0000001")
                retId = "A0000001." + idParts[0];
            else
                retId = id;

            return retId;
        }



        /// <summary>
        /// 
        /// </summary>
        /// <param name="omsPath"></param>
        /// <returns></returns>
        public ParsedPath ParseOmsobjPath(string omsPath)
        {
            if (_disposed)
                throw new ObjectDisposedException(GetType().FullName);


            // Leading whitespace is allowed, since the test trims, and the prefix check ignores
            // case. A null or empty path raises ArgumentException rather than
            // ArgumentNullException.
            if (omsPath == null || omsPath.Length == 0 || omsPath.Trim().ToUpper(InvariantCulture).StartsWith("OMSOBJ:") == false)
                throw new ArgumentException(Localize.The_OMSOBJ_path_must_begin_with__OMSOBJ__and_cannot_be_blank_or_null);

            omsPath = omsPath.Trim();
            // The search starts at index 8, so the type name needs at least one character, and the
            // first '/', '\\' or '?' after it ends the type. For "OMSOBJ:Tree/A00000AB.A59LA6RP",
            // fwd is 11, so MetadataType = Substring(7, 4) = "Tree".
            int fwd = omsPath.IndexOfAny(new char[] { '/', '\\', '?' }, 8);
            if (fwd < 0)
                throw new ArgumentException(String.Format(InvariantCulture, Localize.Invalid_metadata_path_given, omsPath));


            ParsedPath ret = new ParsedPath();
            ret.SourcePath = omsPath;
            ret.OmsObjSyntaxUsed = true;
            ret.MetadataType = omsPath.Substring(7, fwd - 7);
            string xmlSearch = "";
            // '?' form: everything after it becomes the XMLSelect search as written, and
            // RepositoryId is left unset. "OMSOBJ:Tree?@Name='x'" gives the search "@Name='x'".
            if (omsPath.Substring(fwd, 1) == "?")
            {
                xmlSearch = omsPath.Substring(fwd + 1);
            }
            else if (omsPath.Substring(fwd, 1) == "\\" || omsPath.Substring(fwd, 1) == "/")
            {
                // After '/' or '\\', the rest must be a full 17-character id. "A00000AB.A59LA6RP"
                // gives RepositoryId "A0000001.A00000AB" and the search "@id='A00000AB.A59LA6RP'".
                // ConvertToRepositoryId throws on a malformed id.
                string obj = omsPath.Substring(fwd + 1);
                ret.RepositoryId = ConvertToRepositoryId(obj);
                xmlSearch = "@id='" + obj + "'";
            }
            ret.OmsObjSearch = xmlSearch;

            return ret;
        }


        /// <summary>
        /// Splits an sbip path into repository name, folder parts, object name and an optional
        /// "(type)" suffix. Null or empty input returns null instead of throwing, and ParsePath
        /// passes that null on.
        /// </summary>
        public ParsedPath ParseSbip(string sbipPath)
        {
            if (_disposed)
                throw new ObjectDisposedException(GetType().FullName);

            if (sbipPath is null)
                return null;
            if (sbipPath.Length == 0)
                return null;

            string str = sbipPath.Trim();
            int eol = -1;
            ParsedPath path = new ParsedPath();
            // SourcePath keeps the input as given, before trimming.
            path.SourcePath = sbipPath;

            if (str.ToLower(InvariantCulture).StartsWith("sbip://") || str.ToLower(InvariantCulture).StartsWith(@"sbip:\\"))
            {
                eol = str.IndexOfAny(new char[] { '/', '\\' }, 7);
                if (eol > -1)
                {
                    path.RepositoryName = str.Substring(7, eol - 7);
                    str = str.Substring(eol);
                }
                else
                    str = str.Substring(7);
            }
            else if (str.StartsWith("//") || str.StartsWith(@"\\"))
            {
                eol = str.IndexOfAny(new char[] { '/', '\\' }, 2);
                if (eol > -1)
                {
                    path.RepositoryName = str.Substring(2, eol - 2);
                    str = str.Substring(eol);
                }
                else
                    str = str.Substring(2);
            }
            else
            {
                // Without a prefix the path is relative to this repository, and it must start with
                // a slash (checked next).
                path.RepositoryName = "";
            }
            if (eol < 0 && !str.StartsWith("/") && !str.StartsWith("\\"))
            {
                throw new ArgumentException(String.Format(InvariantCulture, Localize.Invalid_metadata_path_given, sbipPath));
            }

            // Empty segments from doubled slashes are dropped. "/a//b/c" gives a, b, c: a and b
            // become PathParts and c becomes the name.
            string[] parts = str.Split(new char[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < (parts.Length - 1); i++)
                path.PathParts.Add(parts[i]);


            // A path made only of slashes has no parts, so Name, PublicType and MetadataType keep
            // ParsedPath's defaults.
            if (parts.Length > 0)
            {
                string part = parts[parts.Length - 1].Trim();
                string type = "";
                // For "report(Folder)" (length 14, '(' at index 6), Substring(7, 14 - 8 = 6) gives
                // "Folder", lowercased to "folder" for the lookup.
                if (part.EndsWith(")"))
                {
                    eol = part.LastIndexOf('(');
                    if (eol > -1)
                    {
                        type = part.Substring(eol + 1, part.Length - (eol + 2)).ToLower(InvariantCulture);
                        // The suffix is removed only when it names a known type definition. An
                        // unknown suffix such as "(Draft)" stays in Name, and the types keep their
                        // defaults.
                        if (TypeDefinitions.ContainsKey(type))
                        {
                            part = part.Substring(0, eol);
                            path.PublicType = TypeDefinitions[type].TypeName;
                            path.MetadataType = TypeDefinitions[type].MetadataType;
                        }
                    }
                }
                path.Name = part;
            }

            return path;
        }


        public ParsedPath ParsePath(string path)
        {
            ParsedPath ret = null;

            if (_disposed)
                throw new ObjectDisposedException(GetType().FullName);

            if (path == null)
                throw new ArgumentNullException(String.Format(InvariantCulture, Localize.Argument_cannot_be_null, "path"));


            // The OMSOBJ: test ignores case; every other string goes to ParseSbip, which returns
            // null for an empty path.
            if (path.ToUpper(InvariantCulture).StartsWith("OMSOBJ:"))
            {
                ret = ParseOmsobjPath(path);
            }
            else
            {
                ret = ParseSbip(path);
            }

            // Paths whose parsing left RepositoryId empty fall back to this Foundation
            // repository's id. OMSOBJ paths with an object id already carry their own.
            if (ret != null && ret.RepositoryId.Length == 0)
            {
                ret.RepositoryId = Id;
            }
            return ret;
        }


        /// <summary>
        /// Like ParsePath, but it forces an expected public type onto an sbip path whose suffix
        /// named another type or none.
        /// </summary>
        public ParsedPath ParsePath(string path, string expectedPublicType)
        {
            if (_disposed)
                throw new ObjectDisposedException(GetType().FullName);

            if (path == null)
                throw new ArgumentNullException(String.Format(InvariantCulture, Localize.Argument_cannot_be_null, "path"));

            ParsedPath pathRet = ParsePath(path);

            expectedPublicType = expectedPublicType?.ToLower(InvariantCulture);
            // The parsed path is returned unchanged when parsing gave null, when no expected type
            // was given, or when OMSOBJ syntax was used. The same holds when the type already
            // matches ignoring case, or when the expected type is not in TypeDefinitions.
            if (pathRet == null ||
                expectedPublicType == null ||
                expectedPublicType.Length == 0 ||
                pathRet.OmsObjSyntaxUsed ||
                expectedPublicType == pathRet.PublicType.ToLower(InvariantCulture) ||
                !TypeDefinitions.ContainsKey(expectedPublicType))
            {
                return pathRet;
            }

            string oldPublicType = pathRet.PublicType;
            pathRet.PublicType = TypeDefinitions[expectedPublicType].TypeName;
            pathRet.MetadataType = TypeDefinitions[expectedPublicType].MetadataType;
            // A suffix that was replaced goes back into Name, so the object is searched by its
            // full literal name. If "x(Folder)" parsed as a folder but a stored process was
            // expected, the types become the stored-process ones and Name regains the old public
            // type in parentheses.
            if (oldPublicType.Length > 0)
                pathRet.Name = pathRet.Name + "(" + oldPublicType + ")";

            return pathRet;
        }
        /// <summary>
        /// Sends an already-built request and turns each node matched by the select XPath into a
        /// Root-derived object.
        /// </summary>
        private Collection<Root> ExtractMetadata(XPathNavigator xnav, string select)
        {

            XmlDocument q;
            // Reuses the request document when the navigator belongs to one. Otherwise the request
            // is copied into a new document by reparsing its OuterXml.
            if (xnav.UnderlyingObject is XmlDocument)
                q = (XmlDocument)xnav.UnderlyingObject;
            else
            {
                q = new XmlDocument();
                q.LoadXml(xnav.OuterXml);
            }

            XmlDocument res;
            // DoRequestWrapper returns the reply already parsed, as an XmlDocument in res.
            _userContext.GetRepository().DoRequestWrapper(q, out res);

            XmlNodeList selectedNodes = res.SelectNodes(select);
            if (selectedNodes == null)
                return null;

            Collection<Root> colldoc = new Collection<Root>();

            foreach (XmlNode collnode in selectedNodes)
            {
                string dynType = collnode.LocalName;
                KnownMetadataType knownType;

                // The element's local name picks the wrapper type from
                // KnownMetadataTypes.TypeList. Names that are not listed use its
                // "Undifferentiated" entry.
                if (KnownMetadataTypes.TypeList.ContainsKey(dynType))
                    knownType = KnownMetadataTypes.TypeList[dynType];
                else
                    knownType = KnownMetadataTypes.TypeList["Undifferentiated"];

                // Each constructor is invoked by reflection with the UserContext and an
                // XPathNavigator on the node, so every registered wrapper needs a constructor
                // taking those two arguments.
                object[] param = { UserContext, collnode.CreateNavigator() };
                colldoc.Add((Root)knownType.Contructor.Invoke(param));
            }


            return colldoc;
        }


        /// <summary>
        ///   Returns all the metadata specified by the given values.
        /// </summary>
        /// <param name="content">
        ///   An object that implements the <see cref="IXPathNavigable"/>
        ///   interface containing the content to be used to derive the
        ///   <c>&lt;Metadata/&gt;</c> node.  Users may use the static methods 
        ///   provided in this library to aid in the construction of the content 
        ///   object.
        /// </param>
        /// <param name="template">
        ///   An object that implements the <see cref="IXPathNavigable"/>
        ///   interface containing the content to be used to create the 
        ///   <c>&lt;Options/&gt;</c> node.
        /// </param>
        /// <param name="flags">
        ///   The value to assign to the <c>&lt;Flags/&gt;</c> node.  If
        ///   this parameter is zero, the default value 2056 is used.
        /// </param>
        /// <returns>
        ///   A <see cref="Collection{T}">Collection&lt;Root&gt;</see> object.
        /// </returns>
        /// <remarks>
        ///   <para>
        ///        The <paramref name="content"/> object <b>must</b> be explicitly 
        ///        implemented as an XML node with a leading <c>&lt;Metadata/&gt;</c>
        ///        node.  That is if you provide a node for
        ///        <code>&lt;Folder Id="A5WMBMAU.AK000003" Name="Status and Information Reports" /&gt;</code>
        ///        the actual node supplied to this method would have to be
        ///        <code>
        ///           &lt;Metadata&gt;
        ///               &lt;Folder Id="A5WMBMAU.AK000003" Name="Status and Information Reports" /&gt;
        ///           &lt;/Metadata&gt;
        ///        </code>
        ///   </para>
        /// </remarks>

        public Collection<Root> GetMetadata(IXPathNavigable content, IXPathNavigable template, int flags)
        {
            if (_disposed)
                throw new ObjectDisposedException(GetType().FullName);

            if (content == null)
                throw new ArgumentNullException("content", Localize.Argument_cannot_be_null);

            XmlDocument xDoc = new XmlDocument();
            // A request skeleton whose Metadata, Flags and Options elements are filled in below by
            // moving a navigator to each one by name.
            xDoc.LoadXml("<GetMetadata><Metadata/><NS>GARRETRA</NS><Flags/><Options/></GetMetadata>");
            XPathNavigator xNav = xDoc.CreateNavigator();
            xNav.MoveToRoot();
            xNav.MoveToFollowing("Metadata", xNav.NamespaceURI);
            // The content's outer XML is appended as a child of the skeleton's Metadata element.
            xNav.AppendChild(content.CreateNavigator().OuterXml);

            // Zero selects 2056. A template then adds bit 4, giving 2060; a caller's 8 with a
            // template becomes 12.
            if (flags == 0)
                flags = 2056;

            if (template != null)
            {
                flags |= 4;

                xNav.MoveToRoot();
                xNav.MoveToFollowing("Options", xNav.NamespaceURI);
                XPathNavigator tNav = template.CreateNavigator();
                // The template may be a Templates element or a bare element. A bare one is
                // wrapped, so Options always gets one Templates child.
                if (tNav.Name != "Templates")
                    xNav.AppendChild("<Templates>" + tNav.OuterXml + "</Templates>");
                else
                    xNav.AppendChild(tNav.OuterXml);
            }

            xNav.MoveToRoot();
            xNav.MoveToFollowing("Flags", xNav.NamespaceURI);
            xNav.SetValue(flags.ToString(InvariantCulture));

            // Back at the root, so ExtractMetadata finds the navigator on the XmlDocument and
            // reuses it.
            xNav.MoveToRoot();

            // The returned objects are the child elements of GetMetadata/Metadata in the reply.
            return ExtractMetadata(xNav, "/GetMetadata/Metadata/*");

        }

        /// <summary>
        ///   Returns all the metadata of the specified type found at or under the given
        ///   metadata path subject to any additional restrictions placed by the options.
        /// </summary>
        /// <param name="path">
        ///   A fully qualified metadata path such as 
        ///   <code>sbip://Foundation/someFolder/myStoredProcess(Stored Process)</code>.  
        ///   If an SBIP path does not have a type suffix, any found metadata
        ///   object of the given metadata type will be returned at or under the
        ///   given <paramref name="path"/> parameter value.
        /// </param>
        /// <param name="metadataType">
        ///   A string containing the metadata type to match.  If this value is
        ///   given, it is used in preference to a type derived from the 
        ///   <paramref name="path"/>.  If this parameter is blank, the metadata
        ///   type is taken from the <paramref name="path"/> string.  For example, if 
        ///   <paramref name="path"/> is   
        ///   <code>OMSOBJ:Tree/A00000AB.A59LA6RP</code> and this parameter
        ///   is blank, the type extracted is 'Tree'.
        /// </param>
        /// <param name="template">
        ///   The attributes to be returned.  If this parameter is null, the
        ///   primary attributes of the metadata type are returned.
        /// </param>
        /// <returns>
        ///   A <see cref="Collection{T}">Collection&lt;Root&gt;</see> object.
        /// </returns>

        public Collection<Root> GetMetadataObjects(string path, string metadataType,
                                            IXPathNavigable template)
        {
            // Base flags are 2432; a template adds bit 4, giving 2436.
            int flags = 2432;

            if (_disposed)
                throw new ObjectDisposedException(GetType().FullName);

            if (string.IsNullOrEmpty(path))
                throw new ArgumentNullException("path", Localize.Argument_cannot_be_null);

            if (template != null)
            {
                flags |= 4;
            }

            // The parse may consult TypeDefinitions and, for OMSOBJ ids, check the id format.
            ParsedPath sbip = ParsePath(path);

            // An explicit metadataType overrides the one taken from the path, and with neither the
            // call throws. "OMSOBJ:Tree/A00000AB.A59LA6RP" with a blank metadataType uses "Tree".
            if (metadataType == null || metadataType.Length == 0)
            {
                if (sbip.MetadataType.Length == 0)
                    throw new ArgumentException(Localize.The_metadata_type_was_not_given_nor_can_it_be_derived_from_the_public_type, "metadataType");
            }

            if (!string.IsNullOrEmpty(metadataType))
            {
                if (sbip.MetadataType != metadataType)
                {
                    if (sbip.MetadataType.Length > 0)
                    {
                        Logger.Log.DebugFormat("Setting the metadata type of '{0}' which was derived from the public type of '{1}' to metadata type '{2}'", sbip.MetadataType, sbip.PathParts, metadataType);
                    }

                    sbip.MetadataType = metadataType;
                }
            }
            else
            {
                metadataType = sbip.MetadataType;
            }

            // Building the query already calls the server to resolve the top-level folder of an
            // sbip path, so one call can make several round trips.
            XPathNavigator xNav = GenerateGetMetadataObjectsQuery(sbip, flags, template).CreateNavigator();

            return ExtractMetadata(xNav, "/GetMetadataObjects/Objects/*");

        }


        /// <summary>
        ///   Gets one or more metadata objects from the repositories specified by the 
        ///   given <paramref name="flags"/> value subject to any criteria provided within
        ///   the <paramref name="options"/> parameter.
        /// </summary>
        /// <param name="metadataType">
        ///   The type of metadata object to be retrieved (e.g. <code>'SoftwareComponent'</code>).
        /// </param>
        /// <param name="flags">
        ///   An optional flags value used to restrict WHERE the search begins.  If this
        ///   parameter is 0 (zero), the default value 10628 is used.
        /// </param>
        /// <param name="options">
        ///   An object that implements the <see cref="IXPathNavigable"/>
        ///   interface containing the content to be used to create the 
        ///   <c>&lt;Options/&gt;</c> node.
        /// </param>
        /// <returns>
        ///   A <see cref="Collection{T}">Collection&lt;Root&gt;</see> object.
        /// </returns>

        /// <remarks>
        ///   All found metadata values are returned as a collection.  If only
        ///   one object is found, it will be the first element in the collection.
        ///   This method does not differentiate between a zero length collection
        ///   and a null return value.  If the method returns a null reference, then
        ///   no match was found.
        ///   <para>
        ///     If the <paramref name="options"/> object provides an &lt;Options/&gt;
        ///     or an &lt;Options&gt;&lt;XMLSelect .....&gt;...&lt;/...&gt;&lt;/Options&gt;
        ///     node, then only the node's child nodes are extracted and relocated
        ///     as child nodes to the newly formed request object's &lt;Options&gt;
        ///     node.  That is, a series of XML nodes of the form
        ///     <code>&lt;Options&gt;&lt;XMLSelect search="@Name='Application Data'"/&gt;&lt;/Options&gt;</code> would be
        ///     reduced to the 'attribute/value pair' within and the containing node, 
        ///     <c>&lt;Options&gt;...&lt;/Options&gt;</c> is discarded.  If the 
        ///     <c>&lt;Options&gt;...&lt;/Options&gt;</c> element is a 'self closing'
        ///     element, such as <code>&lt;Options/&gt;</code>, then nothing is
        ///     extracted and added to the new request's <c>&lt;Options&gt;&lt;/Options&gt;</c>
        ///     element.
        ///   </para>
        /// </remarks>

        public Collection<Root> GetMetadataObjects(string metadataType, int flags, IXPathNavigable options)
        {
            if (_disposed)
                throw new ObjectDisposedException(GetType().FullName);

            if (string.IsNullOrEmpty(metadataType))
                throw new ArgumentNullException("metadataType", Localize.Argument_cannot_be_null);

            // Zero selects 10628; any other value is used as given.
            if (flags == 0)
                flags = 10628;


            const string xQuery = @" <GetMetadataObjects>
                                <ReposId> {0}</ReposId>
                                <Type>{1}</Type>
                                <Objects/>
                                <NS>GARRETRA</NS>
                                <Flags>{2}</Flags>
                                <Options/>
                            </GetMetadataObjects>";

            var xDoc = new XmlDocument();
            // With a null XmlResolver, the parser does not resolve external references while
            // loading the formatted query.
            xDoc.XmlResolver = null;
            // metadataType is XML-escaped; Id and flags are formatted with the invariant culture.
            xDoc.LoadXml(string.Format(CultureInfo.InvariantCulture, xQuery, Id, System.Security.SecurityElement.Escape(metadataType), flags));

            XPathNavigator query = xDoc.CreateNavigator();
            query.MoveToFollowing("Options", query.NamespaceURI);

            XPathNavigator xNav1 = options.CreateNavigator();
            // If options contains an Options element, only its inner XML is copied, so a
            // self-closing Options adds nothing. If not, the navigator stays where it started and
            // the whole options XML is copied in.
            xNav1.MoveToFollowing("Options", xNav1.NamespaceURI);
            if (xNav1.Name == "Options")
                query.AppendChild(xNav1.InnerXml);
            else
                query.AppendChild(xNav1.OuterXml);

            // Back at the root, so ExtractMetadata sees the XmlDocument itself and sends it
            // without reparsing.
            query.MoveToRoot();

            return ExtractMetadata(query, "/GetMetadataObjects/Objects/*");
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="path"></param>
        /// <param name="metadataType"></param>
        /// <param name="template"></param>
        /// <returns></returns>
        public Root GetMetadataObject(string path, string metadataType, IXPathNavigable template)
        {
            // Only the first object found is returned, or null when there are none. Exceptions
            // from GetMetadataObjects pass through.
            Root ret = null;
            Collection<Root> md = GetMetadataObjects(path, metadataType, template);
            if (md != null && md.Count > 0)
            {
                ret = md[0];
            }

            return ret;
        }


        /// <summary>
        ///   Returns a <see cref="Tree"/> object with the given folder name.
        /// </summary>
        /// <param name="folderName">
        ///   The name of the folder to be found within the GARRETRA folders.  To find
        ///   'mynote' in the GARRETRA Folders/My Folder/resinf folder, the
        ///   <paramref name="folderName"/> would be 'resinf'.
        /// </param>
        /// <returns>
        ///   A <see cref="Tree"/> object.
        /// </returns>
        /// <remarks>
        ///   If an instance of the indicated <paramref name="folderName"/> cannot be found in the 
        ///   'GARRETRA Folders' element of a repository, an exception is thrown.
        /// </remarks>

        private PrimaryTypes.Tree FindFirstLevelFolder(string folderName)
        {

            // Looks only at SoftwareTrees directly under the root SoftwareComponent, so only
            // top-level folders can match. The match needs both the Name and PublicType Folder.
            var templateBuilder = new StringBuilder(256);

            // Flags value 4 goes with the Templates element. The template lists the primary
            // attributes of Tree, so the returned Tree carries at least Id, Name, Desc, the two
            // metadata timestamps, UsageVersion and PublicType.
            templateBuilder.Append(
 @"<GetMetadata>
                           <Metadata>
                             <SoftwareComponent Id='" + _softwareComponentId + @"' >
                               <SoftwareTrees search=""@Name='" + System.Security.SecurityElement.Escape(folderName) + @"' and @PublicType='Folder'""/>
                             </SoftwareComponent>
                           </Metadata>
                           <NS>GARRETRA</NS>
                           <Flags>4</Flags>
                           <Options>
                             <Templates>" + GeneratePrimaryAttributes("Tree").OuterXml + @"
                             </Templates>
                           </Options>
                        </GetMetadata>");


            GARRETRAOMI.IOMI o = (GARRETRAOMI.IOMI)_userContext.GetRepository().IOmi;


            string response;
            o.DoRequest(templateBuilder.ToString(), out response);
            var xDoc = new XmlDocument();
            xDoc.LoadXml(response);

            // The first matching Tree is used; any further matches are ignored.
            var node = xDoc.SelectSingleNode("/GetMetadata/Metadata/SoftwareComponent/SoftwareTrees/Tree");

            if (node == null)
                throw new ArgumentException(string.Format(InvariantCulture, Localize.Folder_can_t_be_found, folderName));

            var tree = new PrimaryTypes.Tree(_userContext, node.CreateNavigator());
            return tree;
        }

        /// <summary>
        ///   Converts the data in a <see cref="ParsedPath"/> structure to an
        ///   Xml Search attribute.
        /// </summary>
        /// <param name="parsedPath"></param>
        /// <returns></returns>

        public string GenerateXmlSelectSearchAttribute(ParsedPath parsedPath)
        {
            if (_disposed)
                throw new ObjectDisposedException(GetType().FullName);

            if (parsedPath == null)
                throw new ArgumentNullException("parsedPath", Localize.Argument_cannot_be_null);

            // OMSOBJ paths already carry their search from ParseOmsobjPath, and RepositoryId is
            // left as it is.
            if (parsedPath.OmsObjSyntaxUsed)
                return parsedPath.OmsObjSearch;

            // A path with no folder parts is accepted only when it names a Tree, meaning the
            // top-level folder itself.
            if ((parsedPath.PathParts.Count < 1) &&
                (String.Compare(parsedPath.MetadataType, "Tree", true, InvariantCulture) != 0))
                throw new ArgumentException();

            var sb = new StringBuilder(256);

            string firstPathPart;
            string publicType = "";

            // The top-level folder is the first path part, or the Name when the path is a bare
            // folder.
            if (parsedPath.PathParts.Count > 0)
                firstPathPart = parsedPath.PathParts[0];
            else
                firstPathPart = parsedPath.Name;

            if (parsedPath.PublicType.Length > 0)
            {
                // Only the text before the first dot is used, so PublicType "A.B" gives "A".
                string[] pTypes = parsedPath.PublicType.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                publicType = pTypes[0];
            }

            // This costs one server round trip, and FindFirstLevelFolder throws when the folder is
            // missing.
            string firstLevelId = FindFirstLevelFolder(firstPathPart).Id;

            if (firstLevelId.Length == 0)
            {
                Logger.Log.DebugFormat("First level folder named: {0} cannot be found.", firstPathPart);
                throw new ArgumentException(string.Format(InvariantCulture, Localize.GARRETRA_Folder_not_found_in_metadata, firstPathPart));
            }
            // Side effect: RepositoryId is replaced with one built from the folder's id, and
            // GenerateGetMetadataObjectsQuery reads it afterwards.
            parsedPath.RepositoryId = ConvertToRepositoryId(firstLevelId);
            // With PathParts ["A","B"], Name "x", a non-Tree type, no public type and folder id F,
            // the result is "*[@Name='x'][Trees/Tree[@Name='B' and
            // @PublicType='Folder']ParentTree/Tree[@Id='F']]".
            if (parsedPath.PathParts.Count > 0)
            {
                sb.AppendFormat("*[@Name='{0}'", parsedPath.Name);
                if (publicType.Length != 0)
                    sb.AppendFormat(" and @PublicType=:'{0}'", publicType);

                // Folder objects (Tree) are tied to their container through ParentTree; other
                // objects through Trees.
                if (String.Compare(parsedPath.MetadataType, "Tree", true, InvariantCulture) == 0)
                    sb.Append("][ParentTree/Tree");
                else
                    sb.Append("][Trees/Tree");

                if (parsedPath.PathParts.Count > 1)
                {
                    // Walks from the deepest folder up to index 1, each step nesting a ParentTree
                    // test. Index 0 is the top-level folder, which is matched by Id instead of by
                    // name.
                    for (int i = (parsedPath.PathParts.Count - 1); i > 0; i--)
                        sb.AppendFormat("[@Name='{0}' and @PublicType='Folder']ParentTree/Tree", parsedPath.PathParts[i]);
                }
                sb.AppendFormat("[@Id='{0}']]", firstLevelId);
            }
            else
            {
                // A bare top-level folder is matched by Id only: "@Id='F'".
                sb.AppendFormat("@Id='{0}'", firstLevelId);
            }
            return (sb.ToString());
        }



        /// <summary>
        /// 
        /// </summary>
        /// <param name="parsedPath"></param>
        /// <param name="flags"></param>
        /// <param name="template"></param>
        /// <returns></returns>
        public IXPathNavigable GenerateGetMetadataObjectsQuery(ParsedPath parsedPath, int flags, IXPathNavigable template)
        {
            if (_disposed)
                throw new ObjectDisposedException(GetType().FullName);

            XmlDocument xDoc = new XmlDocument();

            if (parsedPath == null)
                throw new ArgumentNullException(String.Format(InvariantCulture, Localize.Argument_cannot_be_null, "parsedPath"));

            XmlElement node;
            XmlAttribute attr;
            XmlNode root, valueNode;

            // Must run before RepositoryId is read below, because for sbip paths it sets
            // RepositoryId from the top-level folder.
            string xmlUse = GenerateXmlSelectSearchAttribute(parsedPath);

            node = xDoc.CreateElement("GetMetadataObjects");
            root = xDoc.AppendChild(node);



            // ReposId is left out when the path has no repository id.
            if (parsedPath.RepositoryId.Length != 0)
            {
                node = xDoc.CreateElement("ReposId");
                node.AppendChild(xDoc.CreateTextNode(parsedPath.RepositoryId));
                root.AppendChild(node);
            }

            node = xDoc.CreateElement("Type");
            node.AppendChild(xDoc.CreateTextNode(parsedPath.MetadataType));
            root.AppendChild(node);

            node = xDoc.CreateElement("NS");
            node.AppendChild(xDoc.CreateTextNode("GARRETRA"));
            root.AppendChild(node);


            // Zero selects 388.
            if (flags == 0)
                flags = 388;

            node = xDoc.CreateElement("Flags");
            node.AppendChild(xDoc.CreateTextNode(flags.ToString(InvariantCulture)));
            root.AppendChild(node);

            node = xDoc.CreateElement("Options");
            valueNode = root.AppendChild(node);


            node = xDoc.CreateElement("XMLSelect");
            attr = xDoc.CreateAttribute("search");
            attr.Value = xmlUse;
            node.Attributes.Append(attr);
            valueNode.AppendChild(node);
            // Without a template, the primary attributes of the path's metadata type are
            // requested.
            if (template == null)
                template = Foundation.GeneratePrimaryAttributes(parsedPath.MetadataType);

            var xTnav = template.CreateNavigator();
            node = xDoc.CreateElement("Templates");
            valueNode.AppendChild(node);
            // A navigator on a document node has an empty name, so it moves to the root element
            // first. A Templates element is then unwrapped so that Templates is not nested.
            if (xTnav.Name.Length == 0)
                xTnav.MoveToFirstChild();
            if (xTnav.Name != "Templates")
                node.InnerXml = xTnav.OuterXml;
            else
                node.InnerXml = xTnav.InnerXml;

            return xDoc;
        }
        /// <summary>
        /// Adds PublicType to the common attribute set. "Tree" gives a Tree element with empty Id,
        /// Name, Desc, MetadataCreated, MetadataUpdated, UsageVersion and PublicType attributes.
        /// </summary>
        private static XPathNavigator GeneratePrimaryAttributes(string elementName, params string[] attributes)
        {
            var apNav = Foundation.GenerateAttributes(elementName, attributes);

            string nsPrefix = apNav.Prefix;
            string uri = apNav.LookupNamespace(nsPrefix);

            apNav.CreateAttribute(nsPrefix, "PublicType", uri, null);
            return apNav;

        }

        private static XPathNavigator GenerateAttributes(string elementName, params string[] attributes)
        {
            XmlDocument xDoc = new XmlDocument();
            // The element is created but never added to the document, so the navigator edits it on
            // its own. Its prefix and namespace are empty, so the attributes are unqualified.
            var apNav = xDoc.CreateElement(elementName).CreateNavigator();

            string nsPrefix = apNav.Prefix;
            string uri = apNav.LookupNamespace(nsPrefix);

            apNav.CreateAttribute(nsPrefix, "Id", uri, null);
            apNav.CreateAttribute(nsPrefix, "Name", uri, null);
            apNav.CreateAttribute(nsPrefix, "Desc", uri, null);
            apNav.CreateAttribute(nsPrefix, "MetadataCreated", uri, null);
            apNav.CreateAttribute(nsPrefix, "MetadataUpdated", uri, null);
            apNav.CreateAttribute(nsPrefix, "UsageVersion", uri, null);

            // Extra attribute names are added after the six common ones, in the order given.
            for (int i = 0; i < attributes.Length; i++)
                apNav.CreateAttribute(nsPrefix, attributes[i], uri, null);

            return apNav;
        }

        /// <summary>
        /// Each value selects the root element name used by GenerateMetadataRequest.
        /// </summary>
        public enum GenerationRequestType
        {
            Add = 0,
            Delete = 1,
            Get = 2,
            Update = 3
        }

        /// <summary>
        /// Builds an Add, Delete, Get or Update request document without sending it. Elements
        /// appear in the order Metadata, ReposId, NS, Flags, Options.
        /// </summary>
        public static IXPathNavigable GenerateMetadataRequest(GenerationRequestType requestType, IXPathNavigable metadataNode, int flags, IXPathNavigable template, string repositoryId)
        {
            if (metadataNode == null)
                throw new ArgumentNullException(String.Format(InvariantCulture, Localize.Argument_cannot_be_null, "metadataNode"));

            if (repositoryId == null)
                throw new ArgumentNullException(String.Format(InvariantCulture, Localize.Argument_cannot_be_null, "repositoryId"));

            // Only the length is checked: at least 17 characters.
            if (repositoryId.Length < 17)
            {
                throw new ArgumentException(Localize.Argument__repositoryId__must_be_a_valid_metadata_repository_Id_value);
            }

            XmlDocument xDoc = new XmlDocument();

            XmlElement node;
            XmlNode root, valueNode;
            string requestName;

            switch (requestType)
            {
                case GenerationRequestType.Add:
                    requestName = "AddMetadata";
                    break;
                case GenerationRequestType.Delete:
                    requestName = "DeleteMetadata";
                    break;
                case GenerationRequestType.Get:
                    requestName = "GetMetadata";
                    break;
                case GenerationRequestType.Update:
                    requestName = "UpdateMetadata";
                    break;
                default:
                    throw new ArgumentException(String.Format(InvariantCulture, Localize.Invalid_metadata_request_type, requestType), "requestType");
            }

            // Bit 0x2000 (8192) is always set: flags 4 become 8196, and 8196 stays 8196.
            if ((flags & 0x00002000) == 0)
                flags = flags | 0x00002000;

            node = xDoc.CreateElement(requestName);
            root = xDoc.AppendChild(node);

            valueNode = xDoc.CreateElement("Metadata");
            root.AppendChild(valueNode);
            XPathNavigator nav = metadataNode.CreateNavigator();
            // metadataNode may be a Metadata wrapper or a bare object. A wrapper is unwrapped, so
            // the request never has Metadata nested in Metadata.
            if (nav.Name != "Metadata")
                valueNode.InnerXml = nav.OuterXml;
            else
                valueNode.InnerXml = nav.InnerXml;

            string[] idParts = repositoryId.Trim().Split('.');
            // Same normalization as ConvertToRepositoryId, without its format check:
            // "A53010OM.06000000" becomes "A0000001.A53010OM".
            if (idParts[0] != "A0000001")
            {
                string repoToUse = "A0000001." + idParts[0];
                Logger.Log.DebugFormat("Received what looks like an object id, changing it to a repository id.  {0} changed to {1}", repositoryId, repoToUse);
                repositoryId = repoToUse;
            }


            node = xDoc.CreateElement("ReposId");
            node.AppendChild(xDoc.CreateTextNode(repositoryId));
            root.AppendChild(node);

            node = xDoc.CreateElement("NS");
            node.AppendChild(xDoc.CreateTextNode("GARRETRA"));
            root.AppendChild(node);

            node = xDoc.CreateElement("Flags");
            node.AppendChild(xDoc.CreateTextNode(flags.ToString(InvariantCulture)));
            root.AppendChild(node);

            node = xDoc.CreateElement("Options");
            valueNode = root.AppendChild(node);
            // Without a template, Options stays empty.
            if (template != null)
            {
                XPathNavigator xTnav = template.CreateNavigator();
                node = xDoc.CreateElement("Templates");
                valueNode.AppendChild(node);
                if (xTnav.Name != "Templates")
                    node.InnerXml = xTnav.OuterXml;
                else
                    node.InnerXml = xTnav.InnerXml;
            }

            return xDoc;
        }



        #endregion

        #region " Private Fields "
        /// <summary>
        /// Cached invariant culture used for formatting, case changes and comparisons throughout.
        /// </summary>
        private static CultureInfo InvariantCulture = CultureInfo.InvariantCulture;
        /// <summary>
        /// Static lock shared by all instances and all user contexts. It guards the ObjectKeeper
        /// lookup in GetFoundation and the removal in Dispose.
        /// </summary>
        private static Object _ucSync = new Object();
        private string _name = "";
        private string _id = "";
        private string _desc = "";
        private string _softwareComponentId = "";
        /// <summary>
        /// Keys are lowercase type names; GetTypeDefinitions refills the table and Dispose sets it
        /// to null.
        /// </summary>
        private KeyedList<string, TypeDefinition> _typeDefinitions = new KeyedList<string, TypeDefinition>();
        /// <summary>
        /// Per-instance lock guarding the test and set of _disposed in Dispose.
        /// </summary>
        private Object _disposeKeeper = new Object();
        /// <summary>
        /// Set once by Dispose. Checked at the start of the parsing and query methods, which then
        /// throw ObjectDisposedException.
        /// </summary>
        private bool _disposed;

        #endregion
    }

}
