#region namespaces
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Globalization;
using Usage = BRATALIA.Utilities.UsageVersion;
using UserContext = BRATALIA.AuthenticationService.ClientUserContext.UserContext;
#endregion

namespace BRATALIA.Metadata
{
	#region Public Classes

	/// <summary>
	/// Represents an read-only, keyed list of strong types
	/// </summary>
	/// <typeparam name="K">The keyType of the readonly list</typeparam>
	/// <typeparam name="V">The valueType of the readonly list</typeparam>
	public sealed class ReadOnlyKeyedList<K, V> : System.Collections.Generic.IDictionary<K, V>
	{
		/// <summary>Initialize a ReadOnlyKeyedList</summary>
		public ReadOnlyKeyedList()
		{
			_itemlist = new KeyedList<K, V>();
		}

		/// <summary>Initialize a ReadOnlyKeyedList with a given sort comparer</summary>
		/// <param name="comparer">The comparer used to sort the ReadOnlyKeyedList</param>
		public ReadOnlyKeyedList(IComparer<K> comparer)
		{
			_itemlist = new KeyedList<K, V>(comparer);
		}

		/// <summary>
		/// Initialize a ReadOnlyKeyedList from a given KeyedList
		/// </summary>
		/// <remarks>
		/// Created for use by this library's code.
		/// </remarks>
		/// <param name="itemList">KeyedList containing intial values</param>
		internal ReadOnlyKeyedList(KeyedList<K, V> itemList)
		{
			// The given list is wrapped, not copied, so this view changes whenever its owner
			// changes that KeyedList.
			_itemlist = itemList;
		}

		/// <summary>
		/// Add an item to the ReadOnlyKeyedList.  This is only used by this library's code.
		/// </summary>
		/// <param name="key">Item's key</param>
		/// <param name="value">Item's value</param>
		internal void Add(K key, V value)
		{
			// Goes straight to the inner list, so adding a duplicate key throws the
			// ArgumentException from SortedList.
			_itemlist.Add(key, value);
		}

		/// <summary>Enables external scoped access to the inner KeyedList</summary>
		internal KeyedList<K, V> AsKeyedList
		{
			get { return _itemlist; }
		}

		/// <summary>Gets the value of an item given its key</summary>
		/// <remarks>The external set accessor for this property, required by
		/// the IDictionary interface, always throws an exception as that 
		/// operation is not permitted.  Internally, this library sets this
		/// property through the internal set accessor.</remarks>
		public V this[K key]
		{
			// A missing key throws KeyNotFoundException; use TryGetValue when a key may be absent.
			get { return _itemlist[key]; }
			internal set { _itemlist[key] = value; }
		}

		/// <summary>Gets the count of items in the list</summary>
		public int Count
		{
			get { return _itemlist.Count; }
		}

		/// <summary>Gets a read-only collection of the keys</summary>
		/// <remarks>The ReadOnlyCollection returned is a
		/// read-only wrapper around a copy of the keys.
		/// Hence changes either from changes directly
		/// to the ReadOnlyKeyedList or from changes
		/// to the copy of the keys will not be reflected
		/// in the other.</remarks>
		public System.Collections.ObjectModel.ReadOnlyCollection<K> Keys
		{
			get
			{
				System.Collections.ObjectModel.ReadOnlyCollection<K> roc = new System.Collections.ObjectModel.ReadOnlyCollection<K>(_itemlist.Keys);
				return roc;
			}
		}

		/// <summary>Gets a read-only collection of the values</summary>
		/// <remarks>The ReadOnlyCollection returned is a
		/// read-only wrapper around a copy of the values.
		/// Hence changes either from changes directly
		/// to the ReadOnlyKeyedList or from changes
		/// to the copy of the values will not be reflected
		/// in the other.</remarks>
		public System.Collections.ObjectModel.ReadOnlyCollection<V> Values
		{
			get
			{
				System.Collections.ObjectModel.ReadOnlyCollection<V> roc = new System.Collections.ObjectModel.ReadOnlyCollection<V>(_itemlist.Values);
				return roc;
			}
		}

		/// <summary>Determines if the key provided is present in the list</summary>
		/// <param name="key">The item's key</param>
		/// <returns>A boolean indicating key presence</returns>
		public bool ContainsKey(K key)
		{
			return _itemlist.ContainsKey(key);
		}

		/// <summary>Determines if the value provided is present in the list</summary>
		/// <param name="value">The item's value</param>
		/// <returns>A boolean indicating value presence</returns>
		public bool ContainsValue(V value)
		{
			return _itemlist.ContainsValue(value);
		}

		/// <summary>Determines the index of the key,value pair in the wrapped SortedList</summary>
		/// <param name="key">the item's key</param>
		/// <returns>The integer index or -1 if not found</returns>
		public int IndexOfKey(K key)
		{
			return _itemlist.IndexOfKey(key);
		}

		/// <summary>Determines the index of the key,value pair in the wrapped SortedList</summary>
		/// <param name="value">The item's value</param>
		/// <returns>The integer index or -1 if not found</returns>
		public int IndexOfValue(V value)
		{
			return _itemlist.IndexOfValue(value);
		}

		/// <summary>An item getter</summary>
		/// <param name="key">The item's key</param>
		/// <param name="value">The item's value, when successful</param>
		/// <returns>boolean indicating successful a key match</returns>
		public bool TryGetValue(K key, out V value)
		{
			return _itemlist.TryGetValue(key, out value);
		}

		#region Implementation of IDictionary
		#region IEnumerable Members
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return _itemlist.GetEnumerator();
		}
		#endregion IEnumerable Members

		#region IDictionary Members
		// Implement IDictionary and only permit read-like operations

		void System.Collections.Generic.IDictionary<K, V>.Add(K key, V value)
		{
			throw new Exception(Localize.Invalid_Operation);
		}

		bool System.Collections.Generic.IDictionary<K, V>.ContainsKey(K key)
		{
			return ContainsKey(key);
		}

		ICollection<K> System.Collections.Generic.IDictionary<K, V>.Keys
		{
			get { return Keys; }
		}

		bool System.Collections.Generic.IDictionary<K, V>.Remove(K key)
		{
			throw new Exception(Localize.Invalid_Operation);
		}

		bool System.Collections.Generic.IDictionary<K, V>.TryGetValue(K key, out V value)
		{
			return TryGetValue(key, out value);
		}

		ICollection<V> System.Collections.Generic.IDictionary<K, V>.Values
		{
			get { return Values; }
		}

		V System.Collections.Generic.IDictionary<K, V>.this[K key]
		{
			get { return this[key]; }
			set { throw new Exception(Localize.Invalid_Operation); }
		}
		#endregion IDictionary Members

		#region ICollection Members
		void System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<K, V>>.Add(System.Collections.Generic.KeyValuePair<K, V> item)
		{
			throw new Exception(Localize.Invalid_Operation);
		}

		void System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<K, V>>.Clear()
		{
			throw new Exception(Localize.Invalid_Operation);
		}

		/// <summary>
		/// A pair counts as present when the key exists and the value occurs anywhere in the list,
		/// not necessarily under that key. For example, with {a:1, b:2}, the pair (a,2) is reported
		/// as contained.
		/// </summary>
		bool System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<K, V>>.Contains(System.Collections.Generic.KeyValuePair<K, V> item)
		{
			if (!ContainsKey(item.Key)) { return false; }
			if (!ContainsValue(item.Value)) { return false; }
			return true;
		}

		/// <summary>
		/// CopyTo copies the pairs from the wrapped list, so callers that copy through ICollection,
		/// such as LINQ ToArray or the List constructor, work on this type.
		/// </summary>
		void System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<K, V>>.CopyTo(System.Collections.Generic.KeyValuePair<K, V>[] array, int arrayIndex)
		{
			((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<K, V>>)_itemlist).CopyTo(array, arrayIndex);
		}

		int System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<K, V>>.Count
		{
			get { return Count; }
		}

		bool System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<K, V>>.IsReadOnly
		{
			get { return true; }
		}

		bool System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<K, V>>.Remove(System.Collections.Generic.KeyValuePair<K, V> item)
		{
			throw new Exception(Localize.Invalid_Operation);
		}
		#endregion ICollection Members

		#region IEnumerable<KeyValuePair<K, V>> Members
		IEnumerator<KeyValuePair<K, V>> System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<K, V>>.GetEnumerator()
		{
			return _itemlist.GetEnumerator();
		}
		#endregion IEnumerable<KeyValuePair<K, V>> Members
		#endregion Implemenation of IDictionary

		/// <summary>
		/// Internally, this list has a keyed list that is wrapped
		/// by this read-only class.  The list when wrapped is never allowed
		/// to change.
		/// </summary>
		private KeyedList<K, V> _itemlist;
	}

	/// <summary>
	/// Represents a dynamically modifiable list of items accessible by
	/// key as well as position.  Items can be retrieved by key.
	/// </summary>
	/// <typeparam name="K">An instance of the KeyType</typeparam>
	/// <typeparam name="V">An instance of the ValueType</typeparam>
	public class KeyedList<K, V> : SortedList<K, V>
	{
		/// <summary>Initialize a KeyedList</summary>
		public KeyedList()
		{ }

		/// <summary>Initialize a KeyedList with a given sort comparer</summary>
		/// <param name="comparer">The comparer used to sort the KeyedList for better
		/// seek/indexing performance.</param>
		public KeyedList(IComparer<K> comparer)
			: base(comparer)
		{ }

		/// <summary>
		/// Adds an element with the specified key and value into the KeyedList.
		/// </summary>
		/// <param name="key">The key of the element to add.</param>
		/// <param name="value">The value of the element to add.</param>
		public new void Add(K key, V value)
		{
			// SortedList.Add throws on a duplicate or null key, and in that case _changed stays
			// unchanged.
			base.Add(key, value);
			_changed = true;
		}

		/// <summary>
		/// Removes all elements from the KeyedList.
		/// </summary>
		public new void Clear()
		{
			base.Clear();
			_changed = true;
		}

		/// <summary>Removes a element from the KeyedList given its key.</summary>
		/// <param name="key">The key of the element to remove.</param>
		public new bool Remove(K key)
		{
			// Only a removal that took place marks the list as changed, so removing a missing key
			// keeps the cached read-only wrapper.
			bool didRemove = base.Remove(key);
			if (didRemove) { _changed = true; }
			return didRemove;
		}

		/// <summary>Removes an element from the KeyedList by index.</summary>
		/// <param name="index">The 0-based index to remove from the KeyedList.</param>
		public new void RemoveAt(int index)
		{
			base.RemoveAt(index);
			_changed = true;
		}

		/// <summary>
		/// Gets or sets the value of an item given its key.
		/// </summary>
		/// <param name="key">The key of the item.</param>
		public new V this[K key]
		{
			get { return base[key]; }
			set
			{
				base[key] = value;
				_changed = true;
			}
		}

		/// <summary>
		/// Retrieves the readonly form of the keyed list.  This method
		/// only performs new work if the list has changed.
		/// </summary>
		/// <returns>The previously returned read-only list if no changes
		/// have occured since it was created.  Otherwise,
		/// a new ReadOnlyKeyedList wrapping this KeyedList.
		/// </returns>
		public ReadOnlyKeyedList<K, V> AsReadOnlyKeyedList
		{
			get
			{
				// A new wrapper is built whenever _changed is set, and _changed is never cleared,
				// so after the first mutation every call allocates a fresh wrapper. All wrappers
				// share this same list, so earlier ones still see later changes.
				if (_changed || _readOnlyList == null)
				{
					// The wrapper holds this list itself, not a copy; any later Add, Remove or
					// indexer set on the KeyedList shows through every ReadOnlyKeyedList handed
					// out.
					_readOnlyList = new ReadOnlyKeyedList<K, V>(this);
				}
				return _readOnlyList;
			}
		}

		#region Private fields for KeyedList

		/// <summary>
		/// Keeps track of whether this list has changed since the last
		/// time a ReadOnly version of the list was returned.
		/// </summary>
		private bool _changed = false;
		/// <summary>
		/// Most recent ReadOnly list from AsReadOnlyKeyedList.
		/// </summary>
		private ReadOnlyKeyedList<K, V> _readOnlyList;

		#endregion Private fields for KeyedList
	}

	#endregion Public classes

	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class Localize
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Localize()
		{
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if ((resourceMan == null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRATALIA.Metadata.Localize", typeof(Localize).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static string A_metadata_id_must_have_the_form
		{
			get
			{
				return ResourceManager.GetString("A metadata id must have the form", resourceCulture);
			}
		}

		internal static string Argument__repositoryId__must_be_a_valid_metadata_repository_Id_value
		{
			get
			{
				return ResourceManager.GetString("Argument 'repositoryId' must be a valid metadata repository Id value", resourceCulture);
			}
		}

		internal static string Argument_cannot_be_empty_or_null
		{
			get
			{
				return ResourceManager.GetString("Argument cannot be empty or null", resourceCulture);
			}
		}

		internal static string Argument_cannot_be_null
		{
			get
			{
				return ResourceManager.GetString("Argument cannot be null", resourceCulture);
			}
		}

		internal static string Folder_can_t_be_found
		{
			get
			{
				return ResourceManager.GetString("Folder can't be found", resourceCulture);
			}
		}

		internal static string Invalid_Comparison
		{
			get
			{
				return ResourceManager.GetString("Invalid Comparison", resourceCulture);
			}
		}

		internal static string Invalid_metadata_path_given
		{
			get
			{
				return ResourceManager.GetString("Invalid metadata path given", resourceCulture);
			}
		}

		internal static string Invalid_metadata_request_type
		{
			get
			{
				return ResourceManager.GetString("Invalid metadata request type", resourceCulture);
			}
		}

		internal static string Invalid_Operation
		{
			get
			{
				return ResourceManager.GetString("Invalid Operation", resourceCulture);
			}
		}

		internal static string More_than_one_Foundation_repository_found
		{
			get
			{
				return ResourceManager.GetString("More than one Foundation repository found", resourceCulture);
			}
		}

		internal static string No_Foundation_repository_found
		{
			get
			{
				return ResourceManager.GetString("No Foundation repository found", resourceCulture);
			}
		}

		internal static string Repository_does_not_have_an_Id
		{
			get
			{
				return ResourceManager.GetString("Repository does not have an Id", resourceCulture);
			}
		}

		internal static string GARRETRA_Folder_not_found_in_metadata
		{
			get
			{
				return ResourceManager.GetString("GARRETRA Folder not found in metadata", resourceCulture);
			}
		}

		internal static string SoftwareComponent_node_does_not_have_an_Id
		{
			get
			{
				return ResourceManager.GetString("SoftwareComponent node does not have an Id", resourceCulture);
			}
		}

		internal static string The_metadata_type_was_not_given_nor_can_it_be_derived_from_the_public_type
		{
			get
			{
				return ResourceManager.GetString("The metadata type was not given nor can it be derived from the public type", resourceCulture);
			}
		}

		internal static string The_OMSOBJ_path_must_begin_with__OMSOBJ__and_cannot_be_blank_or_null
		{
			get
			{
				return ResourceManager.GetString("The OMSOBJ path must begin with 'OMSOBJ' and cannot be blank or null", resourceCulture);
			}
		}

		internal static string The_GARRETRA_folders_structure_is_corrupted
		{
			get
			{
				return ResourceManager.GetString("The GARRETRA folders structure is corrupted", resourceCulture);
			}
		}

		internal static string The_GARRETRA_folders_structure_is_missing
		{
			get
			{
				return ResourceManager.GetString("The GARRETRA folders structure is missing", resourceCulture);
			}
		}

		internal static string Unexpected_metadata_pattern_for_logical_server
		{
			get
			{
				return ResourceManager.GetString("Unexpected metadata pattern for logical server", resourceCulture);
			}
		}

		internal static string XmlNode_passed_to_GARRETRAFolder_constructor_does_not_contain_a_valid_GARRETRAFolder_node
		{
			get
			{
				return ResourceManager.GetString("XmlNode passed to GARRETRAFolder constructor does not contain a valid GARRETRAFolder node", resourceCulture);
			}
		}
	}

	internal static class Logger
	{
		private static log4net.ILog InitLog()
		{
			string LogNameSpace = typeof(Logger).Namespace;
			log4net.ILog log = log4net.LogManager.GetLogger(LogNameSpace);
			LoggingConfigurator.LoggingHelper.SetDefaultConfig();
			return log;
		}

		public static readonly log4net.ILog Log = InitLog();
	}
	/// <summary>
	/// This class uses reflection to perform searches against all
	/// .NET classes to determine the set of 'known types' derived
	/// from 'Root'.  The set is used to determine what types of
	/// objects exist within a known metadata object associations.
	/// </summary>
	internal static class KnownMetadataTypes
	{
		#region Public Properties
		public static ReadOnlyKeyedList<string, KnownMetadataType> 
			TypeList
		{
			get { return ro_lst; }
		}
		#endregion public properties
		
		#region Private Methods
		/// <summary>
		/// Runs once from the static field initializer. It fills ro_lst as a side effect and must
		/// stay ahead of any read of TypeList. If ro_lst were initialized first in declaration
		/// order, its value would be overwritten.
		/// </summary>
		private static KeyedList<string, KnownMetadataType> 
			InitKnownMetadataTypes()
		{
			// A constructor qualifies only with exactly two parameters: UserContext at position 0
			// and IXPathNavigable at position 1. Types without one are skipped and cannot be built
			// from association XML.
			const int ROOT_CNSTRCT_COUNT = 2;
			const String USERCONTEXT_PARAM =
				"BRATALIA.AuthenticationService.ClientUserContext.UserContext";
			const String XPATH_NAVIGABLE_PARAM =
				"System.Xml.XPath.IXPathNavigable";
			const String OBJECT_BASE_TYPE_NAME = "System.Object";
			const String ROOT_BASE_TYPE_NAME = "BRATALIA.Metadata.Root";

			KeyedList<string, KnownMetadataType> 
				lst = new KeyedList<string, KnownMetadataType>();

			// Get the assembly Type of the exposing class Root
			Assembly asm = Assembly.GetAssembly(typeof(Root));

			// Get the exported types as an array
			Type[] types = asm.GetExportedTypes();

			// For each type in the list that's a subclass of Root
			// Cache the Type
			// Get the 1 public ctor, and check the signature.  The
			// 	Signatures are predetermined, hence the usage of 
			//  hard constants.

			for (int x=0; x<types.Length; ++x)
			{
				// Object is not derived from any other type,
				// Interface's don't have base types
				if (types[x].BaseType.FullName != OBJECT_BASE_TYPE_NAME)
				{
					// Get to the most distant base type
					Type d = types[x].BaseType;
					// Walks up to the type just below System.Object. Only direct or indirect
					// subclasses of Root pass the check below, and Root itself is excluded because
					// its own base is Object.
					while (d.BaseType.FullName != OBJECT_BASE_TYPE_NAME)
					{ d = d.BaseType; }

					// Only types that those derived from Root are retained
					// Root is not concrete and is therefore excluded
					if (d.FullName == ROOT_BASE_TYPE_NAME)
					{
						KnownMetadataType kmt;

						// Cache the Type
						kmt = new KnownMetadataType();
						kmt.Type = types[x];

						// At this point, the type 'kmt.Type' should subclass 
						// the Root class.  The following code will
						// get the ConstructorInfo if the signature
						// matches the expected signature
						ConstructorInfo[] ctors 
							= kmt.Type.GetConstructors(
							BindingFlags.NonPublic | BindingFlags.Instance);
						ConstructorInfo ci = null;
						for (int c=0; c<ctors.Length; ++c)
						{
							ParameterInfo[] parms = ctors[c].GetParameters();
							if (parms.Length == ROOT_CNSTRCT_COUNT)
							{
								bool foundFirstParm = false;
								bool foundSecondParm = false;
								for (int p=0; p<parms.Length; ++p)
								{
									if (parms[p].Position == 0 
										&& parms[p].ParameterType.FullName
											== USERCONTEXT_PARAM)
									{ foundFirstParm = true; }

									if (parms[p].Position == 1
										&& parms[p].ParameterType.FullName
											== XPATH_NAVIGABLE_PARAM)
									{ foundSecondParm = true; }
								}

								// If several constructors match, the last one in reflection order
								// wins.
								if (foundFirstParm & foundSecondParm)
								{ ci = ctors[c]; }
							}
						}
						if (ci != null)
						{
							kmt.Contructor = ci;
							// The key is the simple type name, because association child elements
							// are matched by their local name. Two exported types with the same
							// name in different namespaces make Add throw and fail type
							// initialization.
							lst.Add(types[x].Name, kmt);
						}
					}
				}
			}
			// Captured before return; the list is never changed again, so this wrapper stays
			// current.
			ro_lst = lst.AsReadOnlyKeyedList;
			return lst;
		}
		#endregion Private Methods

		#region Private Fields
		private static KeyedList<string, KnownMetadataType> 
			_lst = InitKnownMetadataTypes();
		private static ReadOnlyKeyedList<string, KnownMetadataType> ro_lst;
		#endregion Private Fields
	}

	/// <summary>
	/// The root object for all objects in the metadata package.
	/// The design is meant to allow a Root object to participate
	/// in a collection without actually under knowing its specific type.
	/// Subclasses must implement methods that query the respository
	/// object and returns these 'Root' objects in a collection.  NB: they sub class cannot
	/// be converted to 'Root' as 'Root' is abstract.
	/// </summary>
	public abstract class Root : IComparable
	{
		/// <summary>
		/// Counts downward from -1 so that generated ids are negative, like "-1" and "-2", and do
		/// not collide with repository ids. The decrement is not atomic, so concurrent construction
		/// can produce duplicate ids.
		/// </summary>
		private static long idCnt = -1;

		protected Root() 
		{
			// Set an id only used to track duplicates
			_id = idCnt--.ToString(Utils.InvariantCulture);
		}

		/// <summary>
		/// Constructs a root object by using all the information in 
		/// the IXPathNavigable node.  If the node does not contain
		/// a value for 'Id' then one is assigned.
		/// </summary>
		/// <param name="userContext">The user context associated with this object</param>
		/// <param name="node">The node</param>
		protected Root(
			UserContext userContext,
			IXPathNavigable node)
		{
			_userContext = userContext;
			// Parse must run first because it sets _id, which is empty when the node has no Id
			// attribute; only then is a generated id assigned. Parse also builds the child objects
			// before LastQueried is set.
			Parse(node);
			if (_id.Length == 0)
			{
				_id = idCnt--.ToString(Utils.InvariantCulture);
			}
			LastQueried = DateTime.Now;
		}

		/// <summary>
		/// Parses the metadata information given the associated XML node.
		/// </summary>
		/// <param name="node">A IXPathNavigable node to extract metadata from.</param>
		protected void Parse(IXPathNavigable node)
		{
			_changeState = Utils.GetOptionalAttributeValue(node, "ChangeState", "");
			_created = Utils.GetDateAttributeValue(node, "MetadataCreated");
			_desc = Utils.GetOptionalAttributeValue(node, "Desc", "");
			_id = Utils.GetOptionalAttributeValue(node, "Id", "");
			_lockedBy = Utils.GetOptionalAttributeValue(node, "LockedBy", "");
			_name = Utils.GetOptionalAttributeValue(node, "Name", "");
			_updated = Utils.GetDateAttributeValue(node, "MetadataUpdated");
			// A missing or unparsable UsageVersion gives 0 to Decode.
			_usageVersion = Usage.Decode(Utils.GetDoubleAttributeValue(node, "UsageVersion"));

			ParseAssociations(node);
		}

		/// <summary>Parses the element's association grammar into properties on Root</summary>
		/// <param name="node">The XPath supported object to query for the content</param>
		/// <remarks>
		/// Root uses the KnownMetadataType class to determine if a known type exists
		/// in the metadata object model that will which to understand the specific
		/// types that are defined.  If there are no known types that can be
		/// convert an association member to the corresponding timple, then
		/// an Undifferentiated Root Object is created instead.
		/// </remarks>
		private void ParseAssociations(IXPathNavigable node)
		{
			// The first level of child elements gives association names, and the second level
			// gives member elements whose local name selects the type to build. For example,
			// <X><Members><Person/></Members></X> adds a Person to the "Members" list.
			XPathNavigator nv = node.CreateNavigator();
			if (!nv.HasChildren) return;
			if (!nv.MoveToChild(XPathNodeType.Element))	return;
			do
			{
				string associationName = nv.LocalName;
				if (!_associationRoles.ContainsKey(associationName))
					_associationRoles.Add(associationName, new List<Root>());
				
				XPathNavigator children = nv.CreateNavigator();
				if (children.HasChildren)
				{
					if (children.MoveToChild(XPathNodeType.Element))
					{
						do
						{
							string memberTypeName = children.LocalName;
							object obj = null;

							// This passes the UserContext property, so _userContext must be set
							// before Parse runs. Undifferentiated and TypeDefinition set it in a
							// different order.
							object[] parms = { UserContext, children };
							
							KnownMetadataType kmt;
							if (KnownMetadataTypes.TypeList.ContainsKey(memberTypeName))
								kmt = KnownMetadataTypes.TypeList[memberTypeName];
							else
								kmt = KnownMetadataTypes.TypeList["Undifferentiated"];

							// Each member is built recursively, so its own nested associations are
							// parsed too. Exceptions from the constructor come wrapped in
							// TargetInvocationException.
							obj = kmt.Contructor.Invoke(parms);
							
							_associationRoles[associationName].Add(obj as Root);

						} while (children.MoveToNext(XPathNodeType.Element));
					}
				}
			} while (nv.MoveToNext(XPathNodeType.Element));
		}

		/// <summary>
		/// The created date.
		/// </summary>
		public DateTime Created
		{
			get { return _created; }
			protected set { _created = value; }
		}

		/// <summary>
		/// The change state of the repository object.
		/// </summary>
		public string ChangeState
		{
			get { return _changeState; }
			protected set { _changeState = value; }
		}

		/// <summary>
		/// The description as entered in GARRETRA Management Console
		/// </summary>
		public string Description
		{
			get { return _desc; }
			protected set { _desc = value; }
		}

		/// <summary>
		/// Unique id of this repository object.  This property will
		/// ultimately be used as the getter for this Root object's
		/// HashCode.
		/// </summary>
		public string Id
		{
			get { return _id; }
			protected set { _id = value; }
		}

		/// <summary>
		/// The principal that has the drawing lock on this object
		/// </summary>
		public string LockedBy
		{
			get { return _lockedBy; }
			protected set { _lockedBy = value; }
		}

		/// <summary>
		/// The repository object's name.
		/// </summary>
		public string Name
		{
			get { return _name; }
			protected set { _name = value; }
		}

		/// <summary>
		/// The date/time the object's associations were last refreshed.
		/// </summary>
		protected DateTime LastQueried
		{
			get { return _lastQueried; }
			set { _lastQueried = value; }
		}

		/// <summary>The date/time the object last updated.</summary>		
		public DateTime Updated
		{
			get { return _updated; }
			protected set { _updated = value; }
		}

		/// <summary>
		/// The object's associated UserContext.
		/// </summary>
		public UserContext UserContext 
		{ 
			get { return _userContext; } 
			protected set { _userContext = value; }
		}
		
		/// <summary>
		/// The object's usage version value.
		/// </summary>
		public Usage UsageVersion
		{
			get { return _usageVersion; }
			protected set { _usageVersion = value; }
		}

		/// <summary>
		/// A keyed list of all non-container/property associations.  
		/// If there is no association list then this
		/// property returns an empty list.
		/// </summary>
		/// <remarks>The method RefreshReadOnlyAssociationRoles
		/// is used to keep this ReadOnly view up to date.  At least
		/// one query must be made against the repository for this
		/// property to be populated.</remarks>
		public ReadOnlyKeyedList<string, System.Collections.ObjectModel.ReadOnlyCollection<Root>> 
			Associations
		{
			get
			{
				// Built lazily only once; later changes to _associationRoles are visible only
				// after RefreshReadOnlyAssociationRoles is called again.
				if (_ro_associationRoles == null)
				{
					RefreshReadOnlyAssociationRoles();
				}
				return _ro_associationRoles;
			}
		}

		#region Association Queries
		internal static string AttributesForQueries
		{
			// The attribute names here must match those read in Parse, where empty values ask the
			// repository to return each attribute.
			get { return " ChangeState='' MetadataCreated='' Desc='' Id='' LockedBy='' Name='' MetadataUpdated='' UsageVersion='' "; }
		}
		#endregion Association Queries
		
		/// <summary>Creates a read-only version of the associations</summary>
		internal void RefreshReadOnlyAssociationRoles()
		{
			_ro_associationRoles = new ReadOnlyKeyedList<string, System.Collections.ObjectModel.ReadOnlyCollection<Root>>();
			foreach (string k in _associationRoles.Keys)
			{
				// AsReadOnly wraps each live List, so later additions to a role list show through,
				// but new association keys do not.
				_ro_associationRoles.Add(k, _associationRoles[k].AsReadOnly());
			}
		}

		#region Object implementations
		/// <summary>
		/// Override for ToString, that simply returns the Name property
		/// </summary>
		/// <returns>The Name property</returns>
		public override string ToString()
		{
			return this.Name;
		}
		#endregion

		#region IComparable Members
		/// <summary>Implement comparison by Id.</summary>
		/// <param name="obj">The object to compare against this root object.</param>
		/// <returns>Less than zero if object's Id should preceed this object's Id, zero if the same,
		/// and greater than zero if this object's Id is greater.</returns>
		public virtual int CompareTo(object obj)
		{
			Root thatRoot = obj as Root;
			if (thatRoot == null)
			{
				// A null obj fails on obj.GetType() with NullReferenceException before this
				// ArgumentException can be built.
				throw new ArgumentException(
					String.Format(
						Utils.InvariantCulture,
						Localize.Invalid_Comparison,
						obj.GetType().Name,
						"MetadataBase"), "obj");
			}
			// This is ordinal-sensitive, culture string comparison of ids, not numeric order. For
			// example, "-10" and "-9" order as text.
			return _id.CompareTo(thatRoot._id);
		}
		#endregion IComparable Members

		#region Value equality

		public override bool Equals(object obj)
		{
			// If parameter is null return false.
			if (obj == null)
			{
				return false;
			}

			// If parameter is not of the same type return false.
			if (this.GetType() != obj.GetType())
			{
				return false;
			}

			return _id.Equals(((Root)obj)._id);
		}

		public override int GetHashCode()
		{
			// The hash depends on _id, which has a protected setter. Changing Id after inserting
			// into a hash set or as a dictionary key loses the entry.
			return _id.GetHashCode();
		}

		public static bool operator ==(Root mdObj1, Root mdObj2)
		{
			// If both are null, or both are same instance, return true.
			if (System.Object.ReferenceEquals(mdObj1, mdObj2))
			{
				return true;
			}

			// If one is null, but not both, return false.
			if (((object)mdObj1 == null))
			{
				return false;
			}

			return mdObj1.Equals(mdObj2);
		}

		public static bool operator !=(Root mdObj1, Root mdObj2)
		{
			return !(mdObj1 == mdObj2);
		}
		#endregion

		#region Operator overloading for comparison (C# specific).

		/// <summary>Less than operator</summary>
		/// <param name="mdb1">Left operand</param>
		/// <param name="mdb2">Right operand</param>
		/// <returns>bool indicating whether the left operand is less than the right</returns>
		public static bool operator <(Root mdb1, Root mdb2)
		{
			// This == is the Root overload, so a null left operand is caught here; a null right
			// operand reaches CompareTo and throws.
			if (mdb1 == null) throw new ArgumentNullException(
				String.Format(Utils.InvariantCulture,
					Localize.Argument_cannot_be_null, "mdb1"));
			return mdb1.CompareTo(mdb2) < 0;
		}

		/// <summary>Greater than operator</summary>
		/// <param name="mdb1">Left operand</param>
		/// <param name="mdb2">Right operand</param>
		/// <returns>bool indicating whether the left operand is greater than the right</returns>
		public static bool operator >(Root mdb1, Root mdb2)
		{
			if (mdb1 == null) throw new ArgumentNullException(
				String.Format(Utils.InvariantCulture,
					Localize.Argument_cannot_be_null, "mdb1"));
			return mdb1.CompareTo(mdb2) > 0;
		}
		#endregion

		#region Private Fields for Root
		private ReadOnlyKeyedList<string, System.Collections.ObjectModel.ReadOnlyCollection<Root>> _ro_associationRoles;
		private string _desc;
		private string _changeState;
		private string _id;
		private string _lockedBy;
		private string _name;
		private Usage _usageVersion;
		private UserContext _userContext;
		private KeyedList<string, List<Root>> _associationRoles = new KeyedList<string, List<Root>>();
		private DateTime _created = DateTime.MinValue;
		private DateTime _updated = DateTime.MinValue;
		private DateTime _lastQueried = DateTime.Now;
		#endregion Private Fields for Root
	}

	/// <summary>
	/// In certain situations certain objects derived directly from Root are just containers for
	/// known metadata attributes as well as the element type.  This property just holds on to
	/// all that is available.
	/// </summary>
	/// <remarks>
	/// This object could function without keeping the Element Type or without caching key/value pairs in the
	/// Attributes property.  It was added to allow callers introspective access to additional information
	/// in certain conditions, namely the generic associations such as GARRETRAUsers, PublicFolder, MsOfficeFolder.
	/// If in the future, there's a more specific known type created for those metadata elements, this type
	/// property and the caching of attribute pairs could be removed.
	/// </remarks>
	public class Undifferentiated : Root
	{
		/// <summary>
		/// This uses the parameterless base constructor, which assigns a generated id before Parse.
		/// Parse then overwrites _id, set to "" when there is no Id attribute, and in that case the
		/// generated id is restored afterwards.
		/// </summary>
		internal Undifferentiated(
			UserContext userContext,
			IXPathNavigable node)
		{
			UserContext = userContext;
			string generatedId = Id;
			Parse(node);
			if (Id.Length == 0) { Id = generatedId; }
		}

		/// <summary>
		/// This hides Root.Parse rather than overriding it.
		/// </summary>
		protected void Parse(IXPathNavigable node)
		{
			base.Parse(node);
			XPathNavigator n = node.CreateNavigator();
			_elementType = n.LocalName;
			if (n.HasAttributes)
			{
				n.MoveToFirstAttribute();
				do
				{
					// A duplicate attribute name cannot occur in well-formed XML, so Add does not
					// throw here. Every attribute is kept, including those already read into
					// Root's properties.
					_attributes.Add(n.LocalName, n.Value);
				} while (n.MoveToNextAttribute());
			}
		}

		public ReadOnlyKeyedList<string, string> Attributes
		{
			get 
			{ 
				// Cached once; attributes are only filled in the constructor, so the cache stays
				// valid.
				if (_ro_attributes == null) { _ro_attributes = _attributes.AsReadOnlyKeyedList; }
				return _ro_attributes; 
			}
		}

		public string ElementType { get { return _elementType; } }


		#region Private Fields for Undifferentiated
		private ReadOnlyKeyedList<string, string> _ro_attributes;
		private string _elementType;
		private KeyedList<string, string> _attributes = new KeyedList<string, string>();
		#endregion Private Fields for Undifferentiated
	}

	/// <summary>
	/// ResponsibleParty is a concrete implementation of a Root Object.
	/// ResponsibleParty represents a GARRETRA supported Responsibility
	/// as represented by the 'Responsibility' type.  As such there
	/// are 4 standard types, Administrator, Contact, Manager, System;
	/// however, the standard values can be extended by modifying the
	/// sasv9.cfg file.  See the Metadata Server Setup Guide under the
	/// DOCUMENTATION folder located in the GARRETRA DOM, GARRETRA Foundation
	/// or GARRETRA BI Server installation.
	/// </summary>
	/// <remarks>
	/// There are many instances where ResponsibleParty is used to 
	/// associate an IdentityGroup or IdentityUser to a Metadata
	/// Repository Object.  For example, when allow a group or user
	/// the identity of 'VisualizationAdministrator', this allows
	/// that user or group of users the permissions to be a Visual
	/// Data Management administrator.  Furhter, if the 'Administrator'
	/// Responsibility is added to a metadata object, then the user
	/// or group of users are permitted to be GARRETRA Administrators.
	/// </remarks>
	public sealed class ResponsibleParty : Root
	{
		/// <summary>
		/// The responsible party's name.
		/// </summary>
		public new string Name
		{ 
			get { return base.Name; }
			private set { base.Name = value; }
		}

		/// <summary>
		/// The responsibility associated to the object.
		/// </summary>
		public string Role { get { return _role; } private set { _role = value; } }

		#region Request Queries

		public static string AttributesForQueries 
		{ 
			get {return " Name='' Role='' "; } 
		}

		#endregion Request Query attributes

		/// <summary>Gets an existing Responsibility</summary>
		/// <param name="userContext">The calling user's context</param>
		/// <param name="name">Identity's Name to retrieve</param>
		/// <param name="role">Responsibility to search on</param>
		/// <returns>The existing ResponsibleParty, or null when none has an Id</returns>
		public static ResponsibleParty GetResponsibleParty(UserContext userContext,
			string		name, string		role)
		{
			// Any null name becomes "", so the escaped request below always has an IdentityName
			// attribute.
			if (userContext == null)
				throw new ArgumentException(Localize.Argument_cannot_be_null,"userContext");

			// Name of an 'undefined' identity can be empty string, but not null reference
			if (name == null) { name = ""; }

			if (String.IsNullOrEmpty(role))
				throw new ArgumentException(Localize.Argument_cannot_be_empty_or_null, "role.");

			XmlDocument varDocument = new XmlDocument();

			string strText;
			// The values are XML-escaped before going into the single-quoted attributes; without
			// this, a quote or '<' in a name would break LoadXml or change the request.
			strText = String.Format(
				Utils.InvariantCulture,
				_getResponsibleParty,
				System.Security.SecurityElement.Escape(name),
				System.Security.SecurityElement.Escape(role));

			varDocument.LoadXml(strText);
			
			XmlDocument response;

			userContext.GetRepository().DoRequestWrapper(varDocument, out response);

			// If the reply lacks this node, nodeResp is null and the next line throws
			// NullReferenceException.
			XmlNode nodeResp = response.SelectSingleNode(
				"GetResponsibleParty/ResponsibleParty");
			XPathNavigator navResp = nodeResp.CreateNavigator();

			string id = Utils.GetOptionalAttributeValue(navResp, "Id", "");

			// The repository replies with an element even when nothing matches; an empty Id means
			// not found.
			if (string.IsNullOrEmpty(id))
			{
				return null;
			}
			ResponsibleParty rp = new ResponsibleParty(userContext, navResp);
			return rp;
		}

		/// <summary>
		/// Adds a new ResponsibleParty metadata object to the metadata
		/// repository specified by the UserContext provided and returns
		/// the ResponsibleParty metadata object.  If a ResponsibleParty
		/// metadata object already exists then the existing object is
		/// returned.
		/// </summary>
		/// <param name="userContext">The UserContext to use to interact
		/// with the metadata repository.</param>
		/// <param name="name">The name of the Identity</param>
		/// <param name="role">The Responsibility to add</param>
		/// <returns>Newly added or existing ResponsibleParty object</returns>
		public static ResponsibleParty AddResponsibleParty(
			UserContext	userContext,
			string		name,
			string		role)
		{
			ResponsibleParty rp;
			try
			{
				// Every exception from the lookup, including argument validation, is swallowed and
				// the add goes ahead. As a result, a null userContext later fails with
				// NullReferenceException, and a null name reaches Escape unconverted.
				rp = GetResponsibleParty(
					userContext,
					name,
					role);

				if (rp != null) { return rp; }
			}
			catch (Exception) { }

			// If the ResponsibleParty exists, return it, else add it.
			XmlDocument varDocument = new XmlDocument();

			string strText;
			strText = String.Format(
				Utils.InvariantCulture,
				_addResponsibleParty,
				System.Security.SecurityElement.Escape(name),
				System.Security.SecurityElement.Escape(role));
			varDocument.LoadXml(strText);
			

			XmlDocument response;

			userContext.GetRepository().DoRequestWrapper(varDocument, out response);

			XmlNode nodeResp = response.SelectSingleNode(
				"AddResponsibleParty/ResponsibleParty");
			XPathNavigator navResp = nodeResp.CreateNavigator();

			string id = Utils.GetOptionalAttributeValue(navResp, "Id", "");

			// Null is returned when the add reply has no Id, not an exception.
			if (string.IsNullOrEmpty(id))
			{
				return null;
			}
			rp = new ResponsibleParty(userContext, navResp);
			return rp;
		}

		#region Private Fields for ResponsibleParty
		private string _role;
		private const string _getResponsibleParty = "<GetResponsibleParty>  <ResponsibleParty IdentityName='{0}' Responsibility='{1}'/></GetResponsibleParty>";
		private const string _addResponsibleParty = "<AddResponsibleParty>  <ResponsibleParty IdentityName='{0}' Responsibility='{1}'/></AddResponsibleParty>";
		#endregion Private Fields for ResponsibleParty

		#region Programming Model

		internal ResponsibleParty(UserContext userContext, IXPathNavigable node) : base(userContext, node)
		{
			// The identity and role attributes from the request are preferred, and plain Name and
			// Role are used only as a fallback; base.Parse has already set Name from the "Name"
			// attribute.
			Name = Utils.GetOptionalAttributeValue(node, "IdentityName", "");
			if (string.IsNullOrEmpty(Name))
				Name = Utils.GetOptionalAttributeValue(node, "Name", "");
			Role = Utils.GetOptionalAttributeValue(node, "Responsibility", "");
			if (string.IsNullOrEmpty(Role))
				Role = Utils.GetOptionalAttributeValue(node, "Role", "");
		}

		#endregion programming model
	}

	/// <summary>
	/// TypeDefinition represents an known grammar that represents a metadata type.
	/// For example, all attributes that could be present in a Dataset element can be
	/// may be available through querying the DataSetTypeDefinition object.  Currently,
	/// this object is part of the internal querying and quick type cache mechanism.
	/// </summary>
	public sealed class TypeDefinition : BRATALIA.Metadata.PrimaryTypes.PrimaryBase
	{
		internal TypeDefinition() { }

		internal TypeDefinition(UserContext userContext, XmlNode node)
		{
			// Parse runs before UserContext is set; with the parameterless PrimaryBase
			// constructor, any UserContext use during parsing would see null.
			Parse(node);
			UserContext = userContext;
		}

		internal void Parse(IXPathNavigable node)
		{
			base.Parse(node);

			// A missing or unparsable integer gives 0.
			AllowsChildren = Utils.GetIntegerAttributeValue(node, "AllowsChildren");
			// This attribute is named "ApplicationPermissions" while the property is
			// ApplicablePermissions. Missing string attributes default to "0", not to an empty
			// string.
			ApplicablePermissions = Utils.GetOptionalAttributeValue(node, "ApplicationPermissions", "0");
			ContainerAssociation = Utils.GetOptionalAttributeValue(node, "ContainerAssociation", "0");
			ContainerType = Utils.GetOptionalAttributeValue(node, "ContainerType", "0");
			DefaultIcon = Utils.GetOptionalAttributeValue(node, "DefaultIcon", "0");
			DefaultUpdatesAllowed = Utils.GetIntegerAttributeValue(node, "DefaultUpdatesAllowed");
			DefaultLocation = Utils.GetOptionalAttributeValue(node, "DefaultLocation", "0");
			DefinitionVersion = Utils.GetDoubleAttributeValue(node, "DefinitionVersion");
			JavaClass = Utils.GetOptionalAttributeValue(node, "JavaClass", "0");
			MetadataType = Utils.GetOptionalAttributeValue(node, "MetadataType", "0");
			ResourceTemplate = Utils.GetOptionalAttributeValue(node, "ResourceTemplate", "0");
			TypeName = Utils.GetOptionalAttributeValue(node, "TypeName", "0");
		}

		#region Public properties

		public int AllowsChildren
		{
			get { return _allowsChildren; }
			internal set { _allowsChildren = value; }
		}
		public string ApplicablePermissions
		{
			get { return _applicablePermissions; }
			internal set { _applicablePermissions = value; }
		}
		public string ContainerType
		{
			get { return _containerType; }
			internal set { _containerType = value; }
		}
		public string ContainerAssociation
		{
			get { return _containerAssociation; }
			internal set { _containerAssociation = value; }
		}
		public string DefaultIcon
		{
			get { return _defaultIcon; }
			internal set { _defaultIcon = value; }
		}
		public string DefaultLocation
		{
			get { return _defaultLocation; }
			internal set { _defaultLocation = value; }
		}
		public int DefaultUpdatesAllowed
		{
			get { return _defaultUpdatesAllowed; }
			internal set { _defaultUpdatesAllowed = value; }
		}
		public double DefinitionVersion
		{
			get { return _definitionVersion; }
			internal set { _definitionVersion = value; }
		}
		public string JavaClass
		{
			get { return _javaClass; }
			internal set { _javaClass = value; }
		}
		public string MetadataType
		{
			get { return _metadataType; }
			internal set { _metadataType = value; }
		}
		public new string PublicType
		{
			get { return base.PublicType; }
			internal set { base.PublicType = value; }
		}
		public string ResourceTemplate
		{
			get { return _resourceTemplate; }
			internal set { _resourceTemplate = value; }
		}
		public string TypeName
		{
			get { return _typeName; }
			internal set { _typeName = value; }
		}

		#endregion


		#region Private fields
		private int _allowsChildren;
		private string _applicablePermissions;
		private string _containerType;
		private string _containerAssociation;
		private string _defaultIcon;
		private string _defaultLocation;
		private int _defaultUpdatesAllowed;
		private double _definitionVersion;
		private string _javaClass;
		private string _metadataType;
		private string _resourceTemplate;
		private string _typeName;
		#endregion
	}
	#region Internal Classes

	internal class Utils
	{
		[Flags]
		internal enum InternalOmiFlags
		{
			OMI_DEPENDENCY_USES = 0x00002000,
			OMI_TRUSTED_CLIENT = 0x10000000
		} ;

		private Utils() { }

		#region Assist functions to get attribute values

		/// <summary>
		/// Gets the value of an attribute, or the default value when
		/// the attribute is missing or empty.
		/// </summary>
		/// <param name="navigable">The node holding the attribute</param>
		/// <param name="attributeName">The attribute's name</param>
		/// <param name="defaultValue">The value returned when no value is present</param>
		/// <returns>The attribute value or the default value</returns>
		public static string GetOptionalAttributeValue(
			IXPathNavigable navigable,
			string attributeName,
			string defaultValue)
		{
			XPathNavigator navigator = navigable.CreateNavigator();
			string value = string.Empty;
			if (navigator != null)
			{
				// The attribute is looked up in the element's own namespace URI, so an unqualified
				// attribute on a namespaced element is not found.
				value = navigator.GetAttribute(attributeName, navigator.NamespaceURI);
			}

			// A present but empty attribute is treated the same as a missing one and returns the
			// default.
			if (value.Length == 0)
			{
				value = defaultValue;
			}

			return value;
		}

		#endregion

		#region Uniform Date-Time Conversions

		internal static CultureInfo InvariantCulture = CultureInfo.InvariantCulture;

		// The date part and the time part are separated by a space
		// and parsed as universal time.
		public static DateTime MetaDateToDateTime(string metadate)
		{
			DateTime result = DateTime.MinValue;
			bool parsed = false;
			// The length check comes before the dereference, so a null metadate is safe here but
			// throws on the logging line below.
			if (metadate != null && metadate.Length >= 12)
			{
				// Replace the separator between date and time with a space.
				string machineDateWithTimezone = metadate.TrimStart()
					.Substring(0, 9)
					+ " "
					+ metadate.TrimEnd()
					.Substring(10);
				// AssumeUniversal treats a value without an offset as UTC, and the result is
				// converted to local time.
				parsed = DateTime.TryParse(machineDateWithTimezone, InvariantCulture, DateTimeStyles.AssumeUniversal, out result);
			}

			// Empty input, which is a missing attribute, gives DateTime.MinValue without logging.
			if (!parsed && metadate.Length > 0) { Logger.Log.ErrorFormat("Invalid Metadata date representation '{0}'", metadate); }
			return result;
		}

		#endregion

		#region Generic Value type conversions

		public static bool GetBooleanAttributeValue(
			IXPathNavigable navigable,
			string attributeName)
		{
			bool b = false;
			int intValue = GetIntegerAttributeValue(navigable, attributeName);
			// Any nonzero integer is true, while a missing or unparsable value is false.
			if (intValue == 0)
			{
				b = false;
			}
			else
			{
				b = true;
			}

			return b;
		}

		public static DateTime GetDateAttributeValue(
			IXPathNavigable navigable,
			string attributeName)
		{
			return MetaDateToDateTime(GetOptionalAttributeValue(navigable, attributeName, ""));
		}

		public static double GetDoubleAttributeValue(
			IXPathNavigable navigable,
			string attributeName)
		{
			string org = GetOptionalAttributeValue(navigable, attributeName, "");
			double value;
			bool parseSucceeded =
			  Double.TryParse(org,
				NumberStyles.Any,
				InvariantCulture,
				out value);
			if (!parseSucceeded && org.Length > 0)
			{
				Logger.Log.DebugFormat("Double parse failed for attribute: '{0}' = '{1}", attributeName, org);
			}
			// On failure TryParse leaves 0, so a missing or invalid value is indistinguishable
			// from 0.
			return value;
		}

		public static int GetIntegerAttributeValue(
			IXPathNavigable navigable,
			string attributeName)
		{
			string org = GetOptionalAttributeValue(navigable, attributeName, "");
			int integer;
			bool parseSucceeded =
			  int.TryParse(org,
				NumberStyles.Integer,
				InvariantCulture,
				out integer);
			if (!parseSucceeded && org.Length > 0)
			{
				Logger.Log.DebugFormat("Integer parse failed for attribute: '{0}' = '{1}", attributeName, org);
			}

			return integer;
		}

		#endregion  // Generic helper functions

	}

	#endregion
}
