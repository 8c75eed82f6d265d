using System.Globalization;
using log4net;
using BRATALIA.AuthenticationService.ClientUserContext;
using BRATALIA.Metadata.PrimaryTypes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Xml;
using System.Xml.XPath;

namespace BRATALIA.Metadata.PublicTypes
{
	/// <summary>
	/// A metadata class that represents a folder.  This type
	/// encapsulates a set of metadata trees with a public type of 'Folder'.
	/// Such trees conform to the usage version requirements of
	/// <see cref="PublicBase.CurrentVersion"/>
	/// </summary>
	public sealed class Folder : PublicBase
	{
		private Tree _tree;
		private SoftwareComponent _softwareComponent;
		private Folder _parentFolder;
		private ReadOnlyCollection<Folder> _childFolders;
		private ReadOnlyCollection<Root> _members;
		private String _fullpath;

		static private IXPathNavigable InitTreeTemplateNavigable()
		{
			XmlDocument templateDoc = new XmlDocument();
			templateDoc.LoadXml(_treeTemplate);
			return templateDoc.CreateNavigator();
		}

		/// <summary>
		/// Sees if <paramref name="sbipUrl"/> resolves to a folder, and if so, returns an  object
		/// representing that folder.
		/// </summary>
		/// <param name="userContext">The user context object identifying the server and user credentials for the session.</param>
		/// <param name="sbipUrl">The url that is expected to resolve to a folder.</param>
		/// <returns>An instance of a GARRETRAFolder object, representing the folder of interest, or null if an
		/// error occured or the URL does not resolve to an instance in metadata that represents a
		/// GARRETRA folder. The expected return type is a GARRETRAFolder object describing the folder of interest
		/// or null if an error occured or the URL does not resolve to an instance in metadata that
		/// represents a GARRETRA folder.
		/// .</returns>
		static public Folder GetGARRETRAFolder(UserContext userContext, String sbipUrl)
		{
			Foundation foundation = Foundation.GetFoundation(userContext);
			Folder result;
			Tree garretraFolder;
			// A null or empty URL, or a single trimmed character that is a slash or backslash,
			// selects the repository root. For example, " / " gives trimmed length 1 and contains
			// '/', so it resolves to the root. "/a" goes through the tree lookup instead.
			bool treeRoot =
				sbipUrl == null
				|| sbipUrl.Length == 0
				|| (sbipUrl.Trim().Length == 1 && sbipUrl.IndexOfAny(new Char[] { '/', '\\' }) >= 0);
			if (treeRoot)
			{
				String swqueryString = String.Format("<SoftwareComponent Id='{0}' />", foundation.RootSoftwareComponentId);
				System.Xml.XPath.IXPathNavigable swQuery = new XmlDocument();
				((XmlDocument)swQuery).XmlResolver = null;
				((XmlDocument)swQuery).LoadXml(swqueryString);
				Collection<Root> swResults = foundation.GetMetadata(swQuery, null, 0);
				if (swResults.Count <= 0)
				{
					return null;
				}
				SoftwareComponent swComp = swResults[0] as SoftwareComponent;
				if (swComp == null)
				{
					return null;
				}
				try
				{
					result = new Folder(swComp);
				}
				catch (ArgumentException)
				{
					return null;
				}
			}
			else
			{
				// The template asks for ParentTree and SoftwareComponents along with the tree's
				// attributes. The constructor depends on those associations being loaded to link
				// the folder to its parent.
				garretraFolder = (foundation.GetMetadataObject(sbipUrl, "Tree", _treeTemplateNavigable) as Tree);
				if (garretraFolder == null)
				{
					return null;
				}
				try
				{
					result = new Folder(garretraFolder);
				}
				catch (ArgumentException)
				{
					return null;
				}
			}
			return result;
		}

		private Object _childFoldersLock = new Object();
		private Object _membersLock = new Object();

		/// <summary>
		/// Creates an instance from an existing metadata object of type Tree.<br/>
		///
		/// The <paramref name="tree"/> must be of public type of Folder, version 1.0.x <br/>
		///     and have an association attribute or InstanceOrUri attribute property with <br/>
		///     a name of ParentTree that is used to locate the parent folder of the folder <br/>
		///     of interest if one exists. Also note that all other associations of the tree <br/>
		///     are suspect. Consumers of instances of this class will most likely want to  <br/>
		///     remove these associations <br/>
		/// </summary>
		/// <param name="tree">The tree that represents a folder of interest. </param>
		public Folder(Tree tree)
			: base(tree)
		{
			_tree = tree;
			// A tree whose public type is not Folder is rejected. GetGARRETRAFolder turns this
			// ArgumentException into a null result.
			if (_tree.PublicType != "Folder")
			{
				Logger.Log.DebugFormat("GARRETRAFolder constructor: expecting a public type of Folder, got {0}", _tree.PublicType);
				throw new ArgumentException(Localize.XmlNode_passed_to_GARRETRAFolder_constructor_does_not_contain_a_valid_GARRETRAFolder_node);
			}
			// A usage version mismatch is only logged. The folder is still built.
			if (_tree.UsageVersion != CurrentVersion)
			{
				Logger.Log.DebugFormat("GARRETRAFolder constructor: expecting a usage version of 1.0.0, got {0}", _tree.UsageVersion.ToString());
			}
			if (_tree.Associations.ContainsKey("ParentTree"))
			{
				// Every tree carries a parent folder built eagerly from its ParentTree
				// association, and that constructor recurses up through each ancestor. Building
				// one folder therefore builds the whole chain above it.
				_parentFolder = new Folder((Tree)_tree.Associations["ParentTree"][0]);
			}
			// This runs after the ParentTree check and overwrites its result. When both
			// associations are present, the parent becomes the software-component root rather than
			// the parent tree.
			if (_tree.Associations.ContainsKey("SoftwareComponents"))
			{
				_parentFolder = new Folder((SoftwareComponent)_tree.Associations["SoftwareComponents"][0]);
			}
		}

		internal Folder(SoftwareComponent softwareComponent)
			: base(softwareComponent)
		{
			_softwareComponent = softwareComponent;
		}

		/// <summary>
		/// Gets a string containing the name of the folder.
		/// </summary>
		public override string Name
		{
			get
			{
				if (_softwareComponent != null)
				{
					return "/";
				}
				return _tree.Name;
			}
		}

		/// <summary>
		/// Gets the full path of the folder.
		/// </summary>
		public String Fullpath
		{
			get
			{
				if (_fullpath == null)
				{
					// The folders are pushed from this one up to the top and then popped top-down.
					// The path is built from the root outward, e.g. "/" then "Sales/" then "Q1/"
					// gives "/Sales/Q1/". The root's "/" name is skipped so the leading slash is
					// not doubled, and the result always ends in '/'.
					Stack<Folder> f = new Stack<Folder>();
					Folder toppush = this;
					do
					{
						f.Push(toppush);
						toppush = toppush.ParentFolder;
					} while (toppush != null);
					StringBuilder path = new StringBuilder(256);
					path.Append("/");
					while (f.Count > 0)
					{
						Folder popped = f.Pop();
						if (String.Compare(popped.Name, "/", StringComparison.InvariantCulture) != 0)
						{
							path.Append(popped.Name + "/");
						}
					}
					// The path is computed once and cached. Later changes to the parent chain are
					// not reflected in it.
					_fullpath = path.ToString();
				}
				return _fullpath;
			}
		}

		/// <summary>
		/// Gets a <see cref="Folder">Folder</see>that represents the parent folder of the current folder,
		/// or null of this is the root folder
		/// </summary>
		/// <value>A <see cref="Folder">Folder</see>that represents the parent folder of the current
		/// folder, or null of this is the root folder</value>
		public Folder ParentFolder
		{
			get
			{
				return _parentFolder;
			}

			private set
			{
				_parentFolder = value;
			}
		}

		private void PopulateChildFolders()
		{
			lock (_childFoldersLock)
			{
				// The value is checked again inside the lock because the getter tests it without
				// the lock. Only one thread runs the query.
				if (_childFolders == null)
				{
					String queryString;
					Foundation foundation;
					if (_softwareComponent != null)
					{
						queryString = String.Format(
							InvariantCulture,
							"<SoftwareComponent Id='{0}' >"
							+ "  <SoftwareTrees />"
							+ "</SoftwareComponent>"
							, _softwareComponent.Id);
						foundation = Foundation.GetFoundation(_softwareComponent.UserContext);
					}
					else if (_tree != null)
					{
						queryString = String.Format(
							InvariantCulture,
							"<Tree Id='{0}' >"
							+ "  <SubTrees />"
							+ "</Tree>"
							, _tree.Id);
						foundation = Foundation.GetFoundation(_tree.UserContext);
					}
					else
					{
						NotImplementedException ex = new NotImplementedException("I only know how to find child folders for SoftwareComponents and Trees");
						Logger.Log.Error("I only know how to find child folders for SoftwareComponents and Trees", ex);
						throw ex;
					}
					XmlDocument queryDoc = new XmlDocument();
					queryDoc.LoadXml(queryString);
					Collection<Root> queryResult = foundation.GetMetadata(queryDoc, null, 0);
					ReadOnlyCollection<Root> associationResult = null;
					if (_softwareComponent != null)
					{
						// When the association is missing, the result is an empty collection
						// rather than null. Callers can treat an empty collection as meaning no
						// child folders.
						if (!queryResult[0].Associations.ContainsKey("SoftwareTrees"))
						{
							_childFolders = (new List<Folder>()).AsReadOnly();
							return;
						}
						associationResult = queryResult[0].Associations["SoftwareTrees"];
					}
					else if (_tree != null)
					{
						if (!queryResult[0].Associations.ContainsKey("SubTrees"))
						{
							_childFolders = (new List<Folder>()).AsReadOnly();
							return;
						}
						associationResult = queryResult[0].Associations["SubTrees"];
					}
					List<Folder> tempList = new List<Folder>(associationResult.Count);
					for (int i = 0; i < associationResult.Count; i++)
					{
						if (associationResult[i] is Tree)
						{
							Tree t = (Tree)associationResult[i];
							// A tree of any other public type is skipped. A non-Tree association
							// entry adds a null instead, so the list can hold nulls, and its count
							// may differ from the number of folders.
							if (t.PublicType == "Folder")
							{
								Folder newFolder = new Folder(t);
								tempList.Add(newFolder);
								// Each child is linked back to this instance, replacing the parent
								// object its own constructor built from ParentTree.
								newFolder.ParentFolder = this;
							}
						}
						else
						{
							tempList.Add(null);
						}
					}
					_childFolders = tempList.AsReadOnly();
				}
			}
		}

		/// <summary>
		/// Gets a <see cref="ReadOnlyCollection{T}">ReadOnlyCollection</see>
		/// of <see cref="Folder">Folder</see> objects
		/// that represent child folders of the current folder ordered by their position within the parent
		/// folder.  If the collection is empty then there are no child folders.
		/// </summary>
		public ReadOnlyCollection<Folder> ChildFolders
		{
			get
			{
				if (_childFolders == null)
				{
					PopulateChildFolders();
				}
				return _childFolders;
			}
		}

		private void PopulateMembers()
		{
			// The root software component has no members of its own, so an empty collection is
			// returned without a query.
			if (_softwareComponent != null)
			{
				_members = (new List<Root>()).AsReadOnly();
				return;
			}
			lock (_membersLock)
			{
				if (_members == null)
				{
					String queryString = String.Format(
						InvariantCulture,
						"<Tree Id='{0}' >"
						+ "  <Members />"
						+ "</Tree>"
						, _tree.Id);
					XmlDocument queryDoc = new XmlDocument();
					queryDoc.LoadXml(queryString);
					Foundation foundation = Foundation.GetFoundation(_tree.UserContext);
					Collection<Root> queryResult = foundation.GetMetadata(queryDoc, null, 0);
					// When the Members association is missing, the result is an empty collection,
					// never null.
					if (!queryResult[0].Associations.ContainsKey("Members"))
					{
						_members = (new List<Root>()).AsReadOnly();
						return;
					}
					ReadOnlyCollection<Root> associationResult = queryResult[0].Associations["Members"];
					List<Root> tempList = new List<Root>(associationResult.Count);
					for (int i = 0; i < associationResult.Count; i++)
					{
						tempList.Add(associationResult[i]);
					}
					_members = tempList.AsReadOnly();
				}
			}
		}

		/// <summary>
		/// Gets a <see cref="ReadOnlyCollection{T}">ReadOnlyCollection</see>
		/// of <see cref="Root">Root</see> objects
		/// that represent members of the current folder
		/// </summary>
		public ReadOnlyCollection<Root> Members
		{
			get
			{
				if (_members == null)
				{
					PopulateMembers();
				}
				return _members;
			}
		}

		/// <summary>
		/// Gets the string representation.  Equivalent to Name.
		/// </summary>
		/// <returns>A <see cref="String"/> containing the string representation.</returns>
		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Tree.AttributesForQueries and SoftwareComponent.AttributesForQueries are spliced into
		/// the template as raw attribute text. That text must be well-formed XML for LoadXml to
		/// succeed.
		/// </summary>
		static private String _treeTemplate =
"<Templates>"
+ "<Tree " + Tree.AttributesForQueries + ">"
+ "  <ParentTree/>"
+ "  <SoftwareComponents/>"
+ "</Tree>"
+ "<SoftwareComponent " + SoftwareComponent.AttributesForQueries + "/>"
+ "</Templates>";

		static private readonly CultureInfo InvariantCulture = CultureInfo.InvariantCulture;

		/// <summary>
		/// This is initialised after _treeTemplate because static initialisers run in text order.
		/// If it were moved above the template, the template would still be null when it is loaded.
		/// </summary>
		private static readonly IXPathNavigable _treeTemplateNavigable = InitTreeTemplateNavigable();
	}
}
