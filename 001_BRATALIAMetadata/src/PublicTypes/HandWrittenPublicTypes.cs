using System;
using System.Xml;
using System.Xml.XPath;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using BRATALIA.AuthenticationService.ClientUserContext;
using BRATALIA.Utilities;
using BRATALIA.Metadata;
using BRATALIA.Metadata.SecondaryTypes;
using BRATALIA.Metadata.PrimaryTypes;

namespace BRATALIA.Metadata.PublicTypes
{
	///<summary>
	///Types supporting PublicTypes subnamespace
	///</summary>
	/// <summary>
	/// Containing the public properties of a Logical Server.
	/// </summary>
	public sealed class LogicalServer : PublicBase
	{
		/// <summary>
		/// Options sent with every logical-server fetch: select objects whose PublicType is
		/// LogicalServer and expand UsedByComponents to server contexts, their DataPackages
		/// directories, and each directory's Files and Properties. GetDirectories walks exactly
		/// this shape.
		/// </summary>
		private static string _logicalServerOptions = 
			"<Options>" +
			"  <XMLSELECT Search=\"LogicalServer[@PublicType=:'LogicalServer']\" />" +
			"  <Templates>" +
			"    <LogicalServer " + PrimaryTypes.LogicalServer.AttributesForQueries + ">" +
			"      <UsedByComponents/>" +
			"    </LogicalServer>" +
			"    <ServerContext SoftwareVersion='' >" +
			"      <DataPackages Search=\"@DirectoryName contains ''\" />" + 
			"    </ServerContext>" +
			"    <Directory " + PrimaryTypes.Directory.AttributesForQueries + ">" +
			"      <Files/>" +
			"      <Properties/>" +
			"    </Directory>" +
			"    <Property " + SecondaryTypes.Property.AttributesForQueries + "/>" +
			"    <File " + PrimaryTypes.File.AttributesForQueries + "/>" +
			"  </Templates>" +
			"</Options>"; 
	
		/// <summary>
		/// Parsed once per type load and shared by every fetch and refresh.
		/// </summary>
		private static IXPathNavigable _logicalServerOptionsNavigable = 
			InitLogicalServerOptionsNavigable();

		private static IXPathNavigable InitLogicalServerOptionsNavigable () 
		{
			XmlDocument doc = new XmlDocument (); 
			// Clearing the resolver prevents external entities from being fetched while loading.
			doc.XmlResolver = null;
			doc.LoadXml (_logicalServerOptions);
			return doc.CreateNavigator();
		}

		private List<PrimaryTypes.Directory> _sourceCodeDirs;

		/// <summary>
		/// Gets a collection of <see cref="LogicalServer"/> objects representing logical server metadata objects.
		/// </summary>
		/// <param name="userContext">The <see cref="UserContext"/>, identifying the caller. </param>
		/// <returns>
		/// An <see cref="ReadOnlyCollection"/> of <see cref="LogicalServer"/> objects."
		/// </returns>
		public static ReadOnlyCollection<LogicalServer> GetLogicalServers (UserContext userContext)
		{
			Foundation foundation = Foundation.GetFoundation (userContext);
			List<LogicalServer> logicalServers = new List<LogicalServer>();
			Collection<BRATALIA.Metadata.Root> fetchedLogicalServers =
				foundation.GetMetadataObjects("LogicalServer", 0, _logicalServerOptionsNavigable);
			// The foreach casts each Root to PrimaryTypes.LogicalServer and throws
			// InvalidCastException if the fetch returns any other type.
			foreach (BRATALIA.Metadata.PrimaryTypes.LogicalServer logicalServer in fetchedLogicalServers) 
			{
				logicalServers.Add (new LogicalServer (logicalServer));
			}
			return logicalServers.AsReadOnly();
		}

		/// <summary>
		/// Gets a value indicating whether the underlying <see cref="PrimaryTypes.LogicalServer"/> supports the execution of
		/// <see cref="PublicTypes.StoredProcess"/>.
		/// </summary>
		/// <value>
		/// <see langword="true"/>, if the underlying <see cref="PrimaryTypes.LogicalServer"/> supports the execution of <see cref="PublicTypes.StoredProcess"/>; 
		/// otherwise, <see langword="false"/>.
		/// </value>
		public bool SupportsStoredProcesses
		{
			get
			{
				bool supportsStoredProcesses = false;

				if (null != this.UnderlyingLogicalServer)
				{
					string classIdentifier = this.UnderlyingLogicalServer.ClassIdentifier;
					// Matching is an exact, case-sensitive string comparison; an identifier that
					// differs only in letter case does not match.
					switch (classIdentifier)
					{
						case "620963ee-32bf-4128-bf5f-4b0df8ff90eb":
						case "15931E31-667F-11D5-8804-00C04F35AC8C":
						case "440196D4-90F0-11D0-9F41-00A024BB830C":
							supportsStoredProcesses = true;
							break;
					}
				}
				
				return supportsStoredProcesses;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the underlying <see cref="PrimaryTypes.LogicalServer"/> supports the streaming of response
		/// content from the execution of <see cref="PublicTypes.StoredProcess"/>.
		/// </summary>
		/// <value>
		/// <see langword="true"/>, if the underlying <see cref="PrimaryTypes.LogicalServer"/> supports the streaming of response content
		/// from the execution of <see cref="PublicTypes.StoredProcess"/>; 
		/// otherwise, <see langword="false"/>.
		/// </value>
		public bool SupportsStreaming
		{
			get
			{
				bool supportsStreaming = false;

				if (null != this.UnderlyingLogicalServer)
				{
					string classIdentifier = this.UnderlyingLogicalServer.ClassIdentifier;
					switch (classIdentifier)
					{
						// Only one of the three identifiers accepted for stored processes also
						// supports streaming.
						case "15931E31-667F-11D5-8804-00C04F35AC8C":
							supportsStreaming = true;
							break;
					}
				}
				
				return supportsStreaming;
			}
		}

		/// <summary>
		/// Gets the ungerlying <see cref="PrimaryTypes.LogicalServer"/> for this logical server.
		/// </summary>
		/// <value>
		/// The <see cref="PrimaryTypes.LogicalServer"/> for this logical server.
		/// </value>
		public BRATALIA.Metadata.PrimaryTypes.LogicalServer UnderlyingLogicalServer
		{
			get
			{
				// The cast throws if the underlying object is not a PrimaryTypes.LogicalServer;
				// only a subclass can replace it with another type through the protected setter.
				return (BRATALIA.Metadata.PrimaryTypes.LogicalServer)this.UnderlyingObject;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PublicTypes.LogicalServer"/> class.
		/// </summary>
		/// <param name="logicalServer">
		/// The <see cref="PrimaryTypes.LogicalServer"/> that underlies the <see cref="PublicTypes.LogicalServer"/> being constructed.
		/// </param>
		public LogicalServer(PrimaryTypes.LogicalServer logicalServer)
			: base(logicalServer)
		{
			// The base constructor has already thrown for null, so this check is never reached
			// with a null value.
			if (null == logicalServer)
			{
				throw new ArgumentNullException("logicalServer", Localize.Argument_cannot_be_null);
			}
		}

		internal void Refresh()
		{
			Foundation foundation = Foundation.GetFoundation (this.UnderlyingObject.UserContext);

			// We have to refresh the whole list as there is no way to retrieve only this logical server
			Collection<BRATALIA.Metadata.Root> fetchedLogicalServers =
				foundation.GetMetadataObjects("LogicalServer", 0, _logicalServerOptionsNavigable);

			// reget this object
			foreach (BRATALIA.Metadata.PrimaryTypes.LogicalServer logicalServer in fetchedLogicalServers) 
			{
				// If no fetched object has this Id, the old underlying object is kept.
				if (logicalServer.Id == this.UnderlyingLogicalServer.Id)
				{
					this.UnderlyingObject = logicalServer;
					break;
				}
			}

			// always need to reset these no matter what updates where done
			this._sourceCodeDirs = null;
		}

		/// <summary>
		/// Adds a directory to this log svr.
		/// </summary>
		/// <param name="type">
		/// The <see cref="LogicalServer.DirectoryType"/>.
		/// </param>
		/// <param name="directoryPath">
		/// The directory full path.
		/// </param>
		public void AddDirectory(DirectoryType type, string directoryPath)
		{
			// Any other directory type adds nothing, but the object is still refreshed.
			if (type == DirectoryType.SourceCode)
			{
				// check if exists first
				ReadOnlyCollection<BRATALIA.Metadata.PrimaryTypes.Directory> dirs = this.GetDirectories(DirectoryType.SourceCode);
				bool found = false;
				foreach (BRATALIA.Metadata.PrimaryTypes.Directory dir in dirs)
				{
					// Exact, case-sensitive comparison, so paths differing only in case or
					// trailing separators count as new.
					if (dir.DirectoryName == directoryPath)
					{
						found = true;
						break;
					}
				}

				if (!found)
				{
					// grab server context
					string serverContextId = string.Empty;

					if (this.UnderlyingObject.Associations.ContainsKey("UsedByComponents"))
					{
						foreach (BRATALIA.Metadata.Root comp in this.UnderlyingObject.Associations["UsedByComponents"])
						{
							// Without a break, the last ServerContext in the association wins when
							// there are several.
							if (comp is BRATALIA.Metadata.PrimaryTypes.ServerContext)
							{
								serverContextId = comp.Id;
							}
						}
					}

					if (string.IsNullOrEmpty(serverContextId))
					{
						// Adding a directory requires a server context to attach it to; without
						// one the call fails before anything is written.
						throw new System.MethodAccessException(String.Format(Utils.InvariantCulture,
							Localize.Unexpected_metadata_pattern_for_logical_server, Name, this.UnderlyingLogicalServer.Id));
					}

					XmlDocument doc = new XmlDocument (); 
					doc.XmlResolver = null;
					// The path is XML-escaped before insertion because it lands inside an
					// attribute value of the request template.
					doc.LoadXml (String.Format(Utils.InvariantCulture,
						LogicalServer._addSourceCodeDirectory, System.Security.SecurityElement.Escape(directoryPath), serverContextId));
					IXPathNavigable input = doc.CreateNavigator();

					Foundation foundation = Foundation.GetFoundation (this.UnderlyingObject.UserContext);
					IXPathNavigable request = Foundation.GenerateMetadataRequest (Foundation.GenerationRequestType.Add,
						input, 
						268436480, 
						null, 
						foundation.Id);

					XmlDocument metaRequest = request.CreateNavigator().UnderlyingObject as XmlDocument;
					XmlDocument metaResults;
					// The result is only logged; this method does not inspect it for a failure
					// reported by the repository.
					this.UnderlyingObject.UserContext.GetRepository().DoRequestWrapper(metaRequest, out metaResults);
					Logger.Log.Debug("Results of Logical Server Source Code Directory Add: " + metaResults.OuterXml);
				}
			}

			// The refresh also clears the cached directory list, so the next GetDirectories call
			// sees the new directory.
			this.Refresh();
		}


		/// <summary>
		/// Gets all directories of the specified type
		/// </summary>
		/// <param name="type">
		/// The <see cref="LogicalServer.DirectoryType"/>.
		/// </param>
		/// <returns>
		/// A <see cref="ReadOnlyCollection"/> containing <see cref="Directory"/> instances.
		/// </returns>
		public ReadOnlyCollection<BRATALIA.Metadata.PrimaryTypes.Directory> GetDirectories(DirectoryType type) 
		{
			if (type == DirectoryType.SourceCode)
			{
				// The list is built once and cached until Refresh clears it.
				if (this._sourceCodeDirs == null)
				{
					this._sourceCodeDirs = new List<BRATALIA.Metadata.PrimaryTypes.Directory>();

					Root server = this.UnderlyingObject;

					// The following marshals the METAOBJ associations.
					if (server.Associations.ContainsKey("UsedByComponents"))
					{
						foreach (Root metaObject in server.Associations["UsedByComponents"])
						{
							// the type of metaObject is ServerContext, hence the cast.
							PrimaryTypes.ServerContext scntx = metaObject as PrimaryTypes.ServerContext;
							if (scntx == null) continue;

							if (!scntx.Associations.ContainsKey("DataPackages"))
							{
								continue;
							}
							foreach (Root metaObject2 in
								metaObject.Associations["DataPackages"])
							{
								// the type of metaObject2 is IPackage, hence the cast.
								PrimaryTypes.Directory directory = metaObject2 as PrimaryTypes.Directory;
								if (directory == null) continue;
								if (!metaObject2.Associations.ContainsKey("Properties"))
								{
									continue;
								}
								foreach (Root metaObject3 in
									metaObject2.Associations["Properties"])
								{
									// the type of metaObject3 is Property, hence the cast.
									SecondaryTypes.Property property = metaObject3 as SecondaryTypes.Property;
									if (property == null ||
										property.PropertyRole != "SPSourceCodeRepository") 
									{
										continue;
									}

									// The directory is added once per matching property, so a
									// directory with two source-code properties appears twice.
									_sourceCodeDirs.Add(directory);
								}
							}
						}
					}
				}
				return this._sourceCodeDirs.AsReadOnly();
			}
			// Other directory types return a new empty list each time, never null.
			return new List<PrimaryTypes.Directory>().AsReadOnly();
		}

		///<summary>
		///String representation of PublicTypes.LogicalServer.
		///</summary>
		public override string ToString()
		{
			return Name;   
		}

		/// <summary>
		/// Template for AddDirectory: {0} is the escaped path and {1} the server context Id; the
		/// property role must match the one GetDirectories filters on.
		/// </summary>
		private static string _addSourceCodeDirectory = "<Directory Name=\"Stored Process Source Code Directory (.NET generated)\" Desc=\"\" DirectoryName=\"{0}\" IsRelative=\"0\"><DeployedComponents><ServerContext ObjRef=\"{1}\" /></DeployedComponents><Properties><Property Name=\"SP Source Directory\" PropertyRole=\"SPSourceCodeRepository\"><OwningType><PropertyType Name=\"SP Property Type\" SQLType=\"12\" /></OwningType></Property></Properties></Directory>";
	
		/// <summary>
		/// Logical server directory types
		/// </summary>
		public enum DirectoryType
		{
			/// <summary>
			/// Source code directory
			/// </summary>
			SourceCode
		}
	}



	//==========================================================================
	//	PublicBase
	//==========================================================================
	/// <summary>
	/// Base class for PublicTypes metadata objects.
	/// </summary>
	public abstract class PublicBase
	{
		private Root _underlyingObject;
		/// <summary>
		/// A shared usage version; it is not read anywhere in this code.
		/// </summary>
		internal static BRATALIA.Utilities.UsageVersion CurrentVersion = new BRATALIA.Utilities.UsageVersion (1, 0, 0);

		protected PublicBase()
		{
		}

		///<summary>
		/// Initializes a new instance of the PublicBase class.
		///</summary>
		///<param name="root">Underlying metadata Root object</param>
		protected PublicBase(Root root)
		{
			if (null == root)
			{
				throw new ArgumentNullException("root", Localize.Argument_cannot_be_null);
			}

			_underlyingObject = root;
		}

		///<summary>
		///The time the object was first created.
		///</summary>
		public DateTime Created
		{
			get 
			{ 
				// Null is reachable only through the parameterless constructor, in which case
				// dates fall back to MinValue and strings to null.
				if (null != _underlyingObject)
				{
					return _underlyingObject.Created;
				}
				else
				{
					return DateTime.MinValue;
				}
			}
		}

		///<summary>
		///Description for the object.
		///</summary>
		public string Description
		{
			get 
			{ 
				if (null != _underlyingObject)
				{
					return _underlyingObject.Description;
				}
				else
				{
					return null;
				}
			}
		}

		///<summary>
		///Main name of the object
		///</summary>
		public virtual string Name
		{
			get 
			{ 
				if (null != _underlyingObject)
				{
					return _underlyingObject.Name;
				}
				else
				{
					return null;
				}
			}
		}

		public Root UnderlyingObject
		{
			get { return _underlyingObject; }
			protected set { _underlyingObject = value; }
		}

		///<summary>
		///The time the object was last updated.
		///</summary>
		public DateTime Updated
		{
			get 
			{ 
				if (null != _underlyingObject)
				{
					return _underlyingObject.Updated;
				}
				else
				{
					return DateTime.MinValue;
				}
			}
		}

	}
}
