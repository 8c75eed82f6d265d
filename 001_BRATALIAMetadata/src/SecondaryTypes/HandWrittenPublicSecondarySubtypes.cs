using System.Xml.XPath;

using BRATALIA.AuthenticationService.ClientUserContext;
using BRATALIA.Utilities;
using BRATALIA.Metadata;
using BRATALIA.Metadata.SecondaryTypes;
using BRATALIA.Metadata.PrimaryTypes;

namespace BRATALIA.Metadata.SecondaryTypes
{
	///<summary>
	///Types supporting SecondaryTypes subnamespace
	///</summary>
	//==========================================================================
	//	SecondaryBase
	//==========================================================================
	public abstract class SecondaryBase : BRATALIA.Metadata.Root
	{
		protected SecondaryBase() {}

		protected SecondaryBase(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext,
			IXPathNavigable node
		) : base(userContext, node){}

	}

	//==========================================================================
	//	Keyword
	//==========================================================================
	/// <summary>
	/// Contains the properties of Keyword objects.
	/// </summary>
	public sealed class Keyword : SecondaryBase
	{
		internal Keyword(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext, 
			IXPathNavigable node
			): base(userContext, node)
		{
		}


		/// <summary>
		/// This Parse hides Root.Parse rather than overriding it, so it runs only when called
		/// through a Keyword reference; here it just defers to Root.
		/// </summary>
		internal void Parse(IXPathNavigable node) {
			base.Parse(node);
		}

		///<summary>
		///Returns the attributes to include when querying the repository for for
		/// type Keyword.
		///</summary>
		public static new string AttributesForQueries
		{
			// Keyword reads no attributes of its own, so its query template is exactly Root's.
			get
			{
				return Root.AttributesForQueries;
			}
		}
	}

	//==========================================================================
	//	Property
	//==========================================================================
	/// <summary>
	/// Contains the properties of Property objects.
	/// </summary>
	public sealed class Property : SecondaryBase
	{
		private string _defaultValue;
		private string _delimiter;
		private string _propertyName;
		private string _propertyRole;
		private int _sqlType;
		private bool _useValueOnly;


		/// <summary>
		/// This constructor skips SecondaryBase's (userContext, node) overload and relies on the
		/// parameterless base, so UserContext must be set before Parse reads the node.
		/// </summary>
		internal Property(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext, 
			IXPathNavigable node
			)
		{
			UserContext = userContext;
			Parse(node);
		}


		internal void Parse(IXPathNavigable node) {
			// Root's attributes are read first so the shared fields are populated before the
			// Property-specific ones.
			base.Parse(node);
			// Absent string attributes become empty strings, never null, so callers can compare
			// without null checks.
			_defaultValue = Utils.GetOptionalAttributeValue(node, "DefaultValue", "");
			_delimiter = Utils.GetOptionalAttributeValue(node, "Delimiter", "");
			_propertyName = Utils.GetOptionalAttributeValue(node, "PropertyName", "");
			_propertyRole = Utils.GetOptionalAttributeValue(node, "PropertyRole", "");
			// SQLType and UseValueOnly come through the integer and boolean helpers; what they
			// yield for a missing attribute depends on Utils.
			_sqlType = Utils.GetIntegerAttributeValue(node, "SQLType");
			_useValueOnly = Utils.GetBooleanAttributeValue(node, "UseValueOnly");
		}
		/// <summary>
		/// DefaultValue
		/// </summary>
		public string DefaultValue
		{
			get { return _defaultValue; }
		}
		/// <summary>
		/// Delimiter
		/// </summary>
		public string Delimiter
		{
			get { return _delimiter; }
		}
		/// <summary>
		/// PropertyName
		/// </summary>
		public string PropertyName
		{
			get { return _propertyName; }
		}
		/// <summary>
		/// PropertyRole
		/// </summary>
		public string PropertyRole
		{
			get { return _propertyRole; }
		}
		/// <summary>
		/// SQLType
		/// </summary>
		public int SqlType
		{
			get { return _sqlType; }
		}
		/// <summary>
		/// UseValueOnly
		/// </summary>
		public bool UseValueOnly
		{
			get { return _useValueOnly; }
		}

		///<summary>
		///Returns the attributes to include when querying the repository for for
		/// type Property.
		///</summary>
		public static new string AttributesForQueries
		{
			get
			{
				// Each name='' pair asks the repository to return that attribute; the trailing
				// space lets a subclass append further pairs directly.
				return Root.AttributesForQueries + "DefaultValue='' Delimiter='' PropertyName='' PropertyRole='' SQLType='' UseValueOnly='' ";
			}
		}
	}

	//==========================================================================
	//	PropertyType
	//==========================================================================
	/// <summary>
	/// Contains the properties of PropertyType objects.
	/// </summary>
	public sealed class PropertyType : SecondaryBase
	{
		private int _sqlType;


		/// <summary>
		/// Same construction order as Property: set the user context, then parse.
		/// </summary>
		internal PropertyType(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext, 
			IXPathNavigable node
			)
		{
			UserContext = userContext;
			Parse(node);
		}


		internal void Parse(IXPathNavigable node) {
			base.Parse(node);
			_sqlType = Utils.GetIntegerAttributeValue(node, "SQLType");
		}
		/// <summary>
		/// SQLType
		/// </summary>
		public int SqlType
		{
			get { return _sqlType; }
		}

		///<summary>
		///Returns the attributes to include when querying the repository for for
		/// type PropertyType.
		///</summary>
		public static new string AttributesForQueries
		{
			get
			{
				// PropertyType adds only SQLType to Root's attribute list.
				return Root.AttributesForQueries + "SQLType='' ";
			}
		}
	}
}
