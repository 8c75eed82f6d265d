using System.Xml.XPath;

using BRATALIA.AuthenticationService.ClientUserContext;
using BRATALIA.Utilities;
using BRATALIA.Metadata;
using BRATALIA.Metadata.SecondaryTypes;
using BRATALIA.Metadata.PrimaryTypes;


namespace BRATALIA.Metadata.PrimaryTypes
{
	///<summary>
	///Types supporting PrimaryTypes subnamespace
	///</summary>
	//==========================================================================
	//	PrimaryBase
	//==========================================================================
	public abstract class PrimaryBase : Root
	{
		/// <summary>
		/// PublicType is read from the node but can also be overwritten by subclasses through the
		/// protected setter.
		/// </summary>
		private string _publicType;

		protected PrimaryBase() {}

		/// <summary>
		/// Unlike SecondaryBase, this overload does not chain to Root's (userContext, node)
		/// constructor; it assigns UserContext and parses itself.
		/// </summary>
		protected PrimaryBase(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext,
			IXPathNavigable node
		){
			UserContext = userContext;
			Parse(node);
		}

		/// <summary>
		/// Parse is hidden, not overridden, at each level of the hierarchy, so every subclass must
		/// call base.Parse explicitly or the parent's attributes are never read.
		/// </summary>
		protected void Parse(IXPathNavigable node) {	
			base.Parse(node);
			_publicType = Utils.GetOptionalAttributeValue(node, "PublicType", "");
		}		

		///<summary>
		///PublicType
		///</summary>
		public string PublicType 
		{ 
			get { return _publicType; }
			protected set { _publicType = value; }
		}
			

		///<summary>
		///Returns the attributes to include when querying the repository for
		/// type PrimaryBase.
		///</summary>
		public static new string AttributesForQueries
		{
			get
			{
				// Every primary type's template builds on this string, so PublicType is requested
				// for all of them.
				return Root.AttributesForQueries + "PublicType='' ";
			}
		}

	}

	//==========================================================================
	//	ClassifierMap
	//==========================================================================
	/// <summary>
	/// Contains the properties of ClassifierMap objects.
	/// </summary>
	public sealed class ClassifierMap : PrimaryBase
	{
		private string _transformRole;
		private bool _isUserDefined;
		private bool _isActive;


		internal ClassifierMap(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext, 
			IXPathNavigable node
			)
		{
			UserContext = userContext;
			Parse(node);
		}


		/// <summary>
		/// IsActive is read before IsUserDefined, unlike the field order; the order has no effect
		/// since the reads are independent.
		/// </summary>
		internal void Parse(IXPathNavigable node) {
			base.Parse(node);
			_transformRole = Utils.GetOptionalAttributeValue(node, "TransformRole", "");
			_isActive = Utils.GetBooleanAttributeValue(node, "IsActive");
			_isUserDefined = Utils.GetBooleanAttributeValue(node, "IsUserDefined");
		}
		/// <summary>
		/// TransformRole
		/// </summary>
		public string TransformRole
		{
			get { return _transformRole; }
		}
		/// <summary>
		/// IsActive
		/// </summary>
		public bool IsActive
		{
			get { return _isActive; }
		}
		/// <summary>
		/// IsUserDefined
		/// </summary>
		public bool IsUserDefined
		{
			get { return _isUserDefined; }
		}

		///<summary>
		///Returns the attributes to include when querying the repository for for
		/// type ClassifierMap.
		///</summary>
		public static new string AttributesForQueries
		{
			get
			{
				// The attribute order here differs from the read order in Parse; the repository
				// template matches by name, not position.
				return PrimaryBase.AttributesForQueries + "TransformRole='' IsActive='' IsUserDefined='' ";
			}
		}
	}

	//==========================================================================
	//	ConfiguredComponent
	//==========================================================================
	/// <summary>
	/// Contains the properties of ConfiguredComponent objects.
	/// </summary>
	public class ConfiguredComponent : DeployedComponent
	{
		protected ConfiguredComponent() {}

		internal ConfiguredComponent(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext,
			IXPathNavigable node
		)
		{
			UserContext = userContext;
			Parse(node);
		}

		protected void Parse(IXPathNavigable node) {	
			base.Parse(node);
		}		


		///<summary>
		///Returns the attributes to include when querying the repository for
		/// type ConfiguredComponent.
		///</summary>
		public static new string AttributesForQueries
		{
			get
			{
				// No extra attributes, so the template is DeployedComponent's unchanged.
				return DeployedComponent.AttributesForQueries;
			}
		}
	}

	//==========================================================================
	//	Directory
	//==========================================================================
	/// <summary>
	/// Contains the properties of Directory objects.
	/// </summary>
	public sealed class Directory : PrimaryBase
	{
		private string _directoryName;
		private string _directoryRole;
		private bool _isRelative;


		internal Directory(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext, 
			IXPathNavigable node
			)
		{
			UserContext = userContext;
			Parse(node);
		}


		/// <summary>
		/// DirectoryName holds the full path; AddDirectory compares it against a caller's path to
		/// detect duplicates.
		/// </summary>
		internal void Parse(IXPathNavigable node) {
			base.Parse(node);
			_directoryName = Utils.GetOptionalAttributeValue(node, "DirectoryName", "");
			_directoryRole = Utils.GetOptionalAttributeValue(node, "DirectoryRole", "");
			_isRelative = Utils.GetBooleanAttributeValue(node, "IsRelative");
		}
		/// <summary>
		/// DirectoryName
		/// </summary>
		public string DirectoryName
		{
			get { return _directoryName; }
		}
		/// <summary>
		/// DirectoryRole
		/// </summary>
		public string DirectoryRole
		{
			get { return _directoryRole; }
		}
		/// <summary>
		/// IsRelative
		/// </summary>
		public bool IsRelative
		{
			get { return _isRelative; }
		}

		///<summary>
		///Returns the attributes to include when querying the repository for for
		/// type Directory.
		///</summary>
		public static new string AttributesForQueries
		{
			get
			{
				return PrimaryBase.AttributesForQueries + "DirectoryName='' DirectoryRole='' IsRelative='' ";
			}
		}

		///<summary>
		///Directory
		///</summary>
		public override string ToString()
		{
			// ToString returns the path, which may be an empty string when the attribute is
			// absent.
			return DirectoryName;   
		}

	}

	//==========================================================================
	//	File
	//==========================================================================
	/// <summary>
	/// Contains the properties of File objects.
	/// </summary>
	public sealed class File : PrimaryBase
	{
		private string _fileExtension;
		private string _fileName;
		private bool _isARelativeName;


		internal File(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext, 
			IXPathNavigable node
			)
		{
			UserContext = userContext;
			Parse(node);
		}


		internal void Parse(IXPathNavigable node) {
			base.Parse(node);
			_fileExtension = Utils.GetOptionalAttributeValue(node, "FileExtension", "");
			_fileName = Utils.GetOptionalAttributeValue(node, "FileName", "");
			_isARelativeName = Utils.GetBooleanAttributeValue(node, "IsARelativeName");
		}
		/// <summary>
		/// FileExtension
		/// </summary>
		public string FileExtension
		{
			get { return _fileExtension; }
		}
		/// <summary>
		/// FileName
		/// </summary>
		public string FileName
		{
			get { return _fileName; }
		}
		/// <summary>
		/// IsARelativeName
		/// </summary>
		public bool IsARelativeName
		{
			get { return _isARelativeName; }
		}

		///<summary>
		///Returns the attributes to include when querying the repository for for
		/// type File.
		///</summary>
		public static new string AttributesForQueries
		{
			get
			{
				return PrimaryBase.AttributesForQueries + "FileExtension='' FileName='' IsARelativeName='' ";
			}
		}

		/// <summary>
		/// File
		/// </summary>
		public override string ToString()
		{
			// Returns the file name only, without the extension held in FileExtension.
			return FileName;   
		}

	}

	//==========================================================================
	//	DeployedComponent
	//==========================================================================
	/// <summary>
	/// Contains the properties of DeployedComponent objects.
	/// </summary>
	public class DeployedComponent : SoftwareComponent
	{
		private string _installationLocation;
		private bool _isLicensed;

		protected DeployedComponent() {}

		internal DeployedComponent(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext,
			IXPathNavigable node
		)
		{
			UserContext = userContext;
			Parse(node);
		}


		/// <summary>
		/// Reads SoftwareComponent's attributes first, then the two deployment attributes.
		/// </summary>
		protected void Parse(IXPathNavigable node) {	
			base.Parse(node);
			_installationLocation = Utils.GetOptionalAttributeValue(node, "InstallationLocation", "");
			_isLicensed = Utils.GetBooleanAttributeValue(node, "IsLicensed");
		}		

		/// <summary>
		/// InstallationLocation
		/// </summary>
		public string InstallationLocation
		{
			get { return _installationLocation; }
		}
		/// <summary>
		/// IsLicensed
		/// </summary>
		public bool IsLicensed
		{
			get { return _isLicensed; }
		}


		///<summary>
		///Returns the attributes to include when querying the repository for
		/// type DeployedComponent.
		///</summary>
		public static new string AttributesForQueries
		{
			get
			{
				// Builds on SoftwareComponent's list, so a deployed component also requests all
				// software-component attributes.
				return SoftwareComponent.AttributesForQueries + "InstallationLocation='' IsLicensed='' ";
			}
		}
	}


	//==========================================================================
	//	GARRETRALibrary
	//==========================================================================
	/// <summary>
	/// Contains the properties of GARRETRALibrary objects.
	/// </summary>
	public sealed class GARRETRALibrary : PrimaryBase
	{
		private string _libref;
		private string _engine;
		private bool _isDbmsLibname;
		private bool _isPreassigned;

		internal GARRETRALibrary(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext, 
			IXPathNavigable node
			)
		{
			UserContext = userContext;
			Parse(node);
		}


		internal void Parse(IXPathNavigable node) {
			base.Parse(node);
			_libref = Utils.GetOptionalAttributeValue(node, "Libref", "");
			_engine = Utils.GetOptionalAttributeValue(node, "Engine", "");
			// The XML attribute is spelled IsDBMSLibname while the property uses IsDbmsLibname;
			// the attribute name must keep that spelling.
			_isDbmsLibname = Utils.GetBooleanAttributeValue(node, "IsDBMSLibname");
			_isPreassigned = Utils.GetBooleanAttributeValue(node, "IsPreassigned");
		}
		/// <summary>
		/// Libref
		/// </summary>
		public string Libref
		{
			get { return _libref; }
		}
		/// <summary>
		/// Engine
		/// </summary>
		public string Engine
		{
			get { return _engine; }
		}
		/// <summary>
		/// IsDBMSLibname
		/// </summary>
		public bool IsDbmsLibname
		{
			get { return _isDbmsLibname; }
		}
		/// <summary>
		/// IsPreassigned
		/// </summary>
		public bool IsPreassigned
		{
			get { return _isPreassigned; }
		}

		///<summary>
		///Returns the attributes to include when querying the repository for for
		/// type GARRETRALibrary.
		///</summary>
		public static new string AttributesForQueries
		{
			get
			{
				return PrimaryBase.AttributesForQueries + "Libref='' Engine='' IsDBMSLibname='' IsPreassigned='' ";
			}
		}
	}

	//==========================================================================
	//	LogicalServer
	//==========================================================================
	/// <summary>
	/// Contains the properties of LogicalServer objects.
	/// </summary>
	public sealed class LogicalServer : ConfiguredComponent
	{
		internal LogicalServer(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext, 
			IXPathNavigable node
			)
		{
			UserContext = userContext;
			Parse(node);
		}


		internal void Parse(IXPathNavigable node) {
			base.Parse(node);
		}

		///<summary>
		///Returns the attributes to include when querying the repository for for
		/// type LogicalServer.
		///</summary>
		public static new string AttributesForQueries
		{
			get
			{
				// This template uses SoftwareComponent's list, not DeployedComponent's, so
				// InstallationLocation and IsLicensed are not requested for logical servers even
				// though Parse reads them.
				return SoftwareComponent.AttributesForQueries;
			}
		}
	}

	//==========================================================================
	//	Prompt
	//==========================================================================
	/// <summary>
	/// Contains the properties of Prompt objects.
	/// </summary>
	public sealed class Prompt : PrimaryBase
	{
		private string _promptInfo;
		private int _promptType;


		internal Prompt(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext, 
			IXPathNavigable node
			)
		{
			UserContext = userContext;
			Parse(node);
		}


		internal void Parse(IXPathNavigable node) {
			base.Parse(node);
			_promptInfo = Utils.GetOptionalAttributeValue(node, "PromptInfo", "");
			_promptType = Utils.GetIntegerAttributeValue(node, "PromptType");
		}
		/// <summary>
		/// PromptInfo
		/// </summary>
		public string PromptInfo
		{
			get { return _promptInfo; }
		}
		/// <summary>
		/// PromptType
		/// </summary>
		public int PromptType
		{
			get { return _promptType; }
		}

		///<summary>
		///Returns the attributes to include when querying the repository for for
		/// type Prompt.
		///</summary>
		public static new string AttributesForQueries
		{
			get
			{
				return PrimaryBase.AttributesForQueries + "PromptInfo='' PromptType='' ";
			}
		}
	}

	//==========================================================================
	//	PromptGroup
	//==========================================================================
	/// <summary>
	/// Contains the properties of PromptGroup objects.
	/// </summary>
	public sealed class PromptGroup : PrimaryBase
	{
		private string _groupInfo;
		private int _groupType;


		internal PromptGroup(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext, 
			IXPathNavigable node
			)
		{
			UserContext = userContext;
			Parse(node);
		}


		internal void Parse(IXPathNavigable node) {
			base.Parse(node);
			_groupInfo = Utils.GetOptionalAttributeValue(node, "GroupInfo", "");
			_groupType = Utils.GetIntegerAttributeValue(node, "GroupType");
		}
		/// <summary>
		/// GroupInfo
		/// </summary>
		public string GroupInfo
		{
			get { return _groupInfo; }
		}
		/// <summary>
		/// GroupType
		/// </summary>
		public int GroupType
		{
			get { return _groupType; }
		}

		///<summary>
		///Returns the attributes to include when querying the repository for for
		/// type PromptGroup.
		///</summary>
		public static new string AttributesForQueries
		{
			get
			{
				return PrimaryBase.AttributesForQueries + "GroupInfo='' GroupType='' ";
			}
		}
	}

	//==========================================================================
	//	ServiceComponent
	//==========================================================================
	/// <summary>
	/// Contains the properties of ServiceComponent objects.
	/// </summary>
	public sealed class ServiceComponent : ConfiguredComponent
	{
		private string _factoryClassName;
		private bool _isRemotelyAccessible;


		internal ServiceComponent(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext, 
			IXPathNavigable node
			)
		{
			UserContext = userContext;
			Parse(node);
		}


		internal void Parse(IXPathNavigable node) {
			base.Parse(node);
			// FactoryClassName and IsRemotelyAccessible are parsed and requested by the query
			// template below.
			_factoryClassName = Utils.GetOptionalAttributeValue(node, "FactoryClassName", "");
			_isRemotelyAccessible = Utils.GetBooleanAttributeValue(node, "IsRemotelyAccessible");
		}
		/// <summary>
		/// FactoryClassName
		/// </summary>
		public string FactoryClassName
		{
			get { return _factoryClassName; }
		}
		/// <summary>
		/// IsRemotelyAccessible
		/// </summary>
		public bool IsRemotelyAccessible
		{
			get { return _isRemotelyAccessible; }
		}

		///<summary>
		///Returns the attributes to include when querying the repository for for
		/// type ServiceComponent.
		///</summary>
		public static new string AttributesForQueries
		{
			get
			{
				// Builds on ConfiguredComponent's list and adds the service-specific attributes.
				return ConfiguredComponent.AttributesForQueries + "FactoryClassName='' IsRemotelyAccessible='' ";
			}
		}
	}

	//==========================================================================
	//	ServerComponent
	//==========================================================================
	/// <summary>
	/// Contains the properties of ServerComponent objects.
	/// </summary>
	public sealed class ServerComponent : ConfiguredComponent
	{
		internal ServerComponent(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext, 
			IXPathNavigable node
			)
		{
			UserContext = userContext;
			Parse(node);
		}


		internal void Parse(IXPathNavigable node) {
			base.Parse(node);
		}

		///<summary>
		///Returns the attributes to include when querying the repository for for
		/// type ServerComponent.
		///</summary>
		public static new string AttributesForQueries
		{
			get
			{
				return SoftwareComponent.AttributesForQueries;
			}
		}
	}

	//==========================================================================
	//	ServerContext
	//==========================================================================
	/// <summary>
	/// Contains the properties of ServerContext objects.
	/// </summary>
	public sealed class ServerContext : ConfiguredComponent
	{
		internal ServerContext(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext, 
			IXPathNavigable node
			)
		{
			UserContext = userContext;
			Parse(node);
		}


		internal void Parse(IXPathNavigable node) {
			base.Parse(node);
		}

		///<summary>
		///Returns the attributes to include when querying the repository for for
		/// type ServerContext.
		///</summary>
		public static new string AttributesForQueries
		{
			get
			{
				return SoftwareComponent.AttributesForQueries;
			}
		}
	}

	//==========================================================================
	//	SoftwareComponent
	//==========================================================================
	/// <summary>
	/// Contains the properties of SoftwareComponent objects.
	/// </summary>
	public class SoftwareComponent : PrimaryBase
	{
		private string _classIdentifier;
		private string _platform;
		private string _productIdentifier;
		private string _productName;
		private string _softwareVersion;
		private string _specVendor;
		private string _specVersion;
		private string _vendor;
		private string _vendorIdentifier;
		private int _major;
		private int _minor;

		/// <summary>
		/// The parameterless constructor is internal, so only this assembly can derive subclasses
		/// that construct without a node.
		/// </summary>
		internal SoftwareComponent()
		{
		}


		internal SoftwareComponent(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext, 
			IXPathNavigable node
			)
		{
			UserContext = userContext;
			Parse(node);
		}


		internal void Parse(IXPathNavigable node) {
			base.Parse(node);
			_classIdentifier = Utils.GetOptionalAttributeValue(node, "ClassIdentifier", "");
			// Major and Minor are read as integers; the other version data stays as strings.
			_major = Utils.GetIntegerAttributeValue(node, "Major");
			_minor = Utils.GetIntegerAttributeValue(node, "Minor");
			_platform = Utils.GetOptionalAttributeValue(node, "Platform", "");
			_productIdentifier = Utils.GetOptionalAttributeValue(node, "ProductIdentifier", "");
			_productName = Utils.GetOptionalAttributeValue(node, "ProductName", "");
			_softwareVersion = Utils.GetOptionalAttributeValue(node, "SoftwareVersion", "");
			_specVendor = Utils.GetOptionalAttributeValue(node, "SpecVendor", "");
			_specVersion = Utils.GetOptionalAttributeValue(node, "SpecVersion", "");
			_vendor = Utils.GetOptionalAttributeValue(node, "Vendor", "");
			_vendorIdentifier = Utils.GetOptionalAttributeValue(node, "VendorIdentifier", "");
		}
		/// <summary>
		/// ClassIdentifier
		/// </summary>
		public string ClassIdentifier
		{
			get { return _classIdentifier; }
		}
		/// <summary>
		/// Major
		/// </summary>
		public int Major
		{
			get { return _major; }
		}
		/// <summary>
		/// Minor
		/// </summary>
		public int Minor
		{
			get { return _minor; }
		}
		/// <summary>
		/// Platform
		/// </summary>
		public string Platform
		{
			get { return _platform; }
		}
		/// <summary>
		/// ProductIdentifier
		/// </summary>
		public string ProductIdentifier
		{
			get { return _productIdentifier; }
		}
		/// <summary>
		/// ProductName
		/// </summary>
		public string ProductName
		{
			get { return _productName; }
		}
		/// <summary>
		/// SoftwareVersion
		/// </summary>
		public string SoftwareVersion
		{
			get { return _softwareVersion; }
		}
		/// <summary>
		/// SpecVendor
		/// </summary>
		public string SpecVendor
		{
			get { return _specVendor; }
		}
		/// <summary>
		/// SpecVersion
		/// </summary>
		public string SpecVersion
		{
			get { return _specVersion; }
		}
		/// <summary>
		/// Vendor
		/// </summary>
		public string Vendor
		{
			get { return _vendor; }
		}
		/// <summary>
		/// VendorIdentifier
		/// </summary>
		public string VendorIdentifier
		{
			get { return _vendorIdentifier; }
		}

		///<summary>
		///Returns the attributes to include when querying the repository for for
		/// type SoftwareComponent.
		///</summary>
		public static new string AttributesForQueries
		{
			get
			{
				return PrimaryBase.AttributesForQueries + "ClassIdentifier='' Major='' Minor='' Platform='' ProductIdentifier='' ProductName='' SoftwareVersion='' SpecVendor='' SpecVersion='' Vendor='' VendorIdentifier='' ";
			}
		}
	}

	//==========================================================================
	//	TextStore
	//==========================================================================
	/// <summary>
	/// Contains the properties of TextStore objects.
	/// </summary>
	public sealed class TextStore : PrimaryBase
	{
		private string _storedText;
		private string _textRole;
		private string _textType;


		internal TextStore(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext, 
			IXPathNavigable node
			)
		{
			UserContext = userContext;
			Parse(node);
		}


		internal void Parse(IXPathNavigable node) {
			base.Parse(node);
			_storedText = Utils.GetOptionalAttributeValue(node, "StoredText", "");
			_textRole = Utils.GetOptionalAttributeValue(node, "TextRole", "");
			_textType = Utils.GetOptionalAttributeValue(node, "TextType", "");
		}
		/// <summary>
		/// StoredText
		/// </summary>
		public string StoredText
		{
			get { return _storedText; }
		}
		/// <summary>
		/// TextRole
		/// </summary>
		public string TextRole
		{
			get { return _textRole; }
		}
		/// <summary>
		/// TextType
		/// </summary>
		public string TextType
		{
			get { return _textType; }
		}

		///<summary>
		///Returns the attributes to include when querying the repository for for
		/// type TextStore.
		///</summary>
		public static new string AttributesForQueries
		{
			get
			{
				return PrimaryBase.AttributesForQueries + "StoredText='' TextRole='' TextType='' ";
			}
		}

		///<summary>
		///TextStore
		///</summary>
		public override string ToString()
		{
			// Returns the raw stored text, which may be an empty string when the attribute is
			// absent.
			return StoredText;   
		}

	}

	//==========================================================================
	//	Tree
	//==========================================================================
	/// <summary>
	/// Contains the properties of Tree objects.
	/// </summary>
	public sealed class Tree :  PrimaryBase
	{
		private string _treeType;


		internal Tree(
			BRATALIA.AuthenticationService.ClientUserContext.UserContext userContext, 
			IXPathNavigable node
			)
		{
			UserContext = userContext;
			Parse(node);
		}


		internal void Parse(IXPathNavigable node) {
			base.Parse(node);
			_treeType = Utils.GetOptionalAttributeValue(node, "TreeType", "");
		}
		/// <summary>
		/// TreeType
		/// </summary>
		public string TreeType
		{
			get { return _treeType; }
		}

		///<summary>
		///Returns the attributes to include when querying the repository for for
		/// type Tree.
		///</summary>
		public static new string AttributesForQueries
		{
			get
			{
				return PrimaryBase.AttributesForQueries + "TreeType='' ";
			}
		}
	}

}
