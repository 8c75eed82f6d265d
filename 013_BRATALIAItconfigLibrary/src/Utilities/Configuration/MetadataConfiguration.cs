/*
 * Manages the metadata server connection profile. It picks a server file and an optional user file
 * from the current-user folder, the all-users folder or registry-supplied paths, parses them into
 * an IServerDef and a LoginDef, and writes new profiles back through the object factory. The
 * parsed definitions live in m_currServerDef and m_currLoginDef: LoadSettings clears them first,
 * ParseConfigFile replaces them only when it finishes, and ConnectToServer updates them after a
 * successful test dialog. Saving first runs that dialog, which also supplies the password-save
 * policy and version flags that decide whether credentials are written or deleted.
 */
using System;
using System.IO;
using System.Xml;
using BRATALIA.Itconfig.Library.Properties;
using SelviFen;
using System.Windows.Forms;
using Microsoft.Win32;
using BRATALIA.Itconfig.Library.Forms;
using System.Security;
using BRATALIA.AuthenticationService.SecureStringExtention;

namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
	public class MetadataConfiguration : BaseConfiguration
	{
		private string m_strRegistrySystemPath;
		private string m_strRegistryUserPath;

		private ObjectFactoryMulti2 m_objFactory;
		private IServerDef m_currServerDef;
		private LoginDef m_currLoginDef;

		/// <summary>
		/// Copied from the test form by ConnectToServer; SaveMetadataFile reads them right after
		/// that call to choose what to write.
		/// </summary>
		private bool m_bPolicySavePassword;
		private bool m_bServerIs9_2;

		public ObjectFactoryMulti2 CurrentObjectFactory
		{
			get
			{
				return m_objFactory;
			}
		}

		public IServerDef MetadataServerDef
		{
			get
			{
				return m_currServerDef;
			}
		}

		public LoginDef MetadataLoginDef
		{
			get
			{
				return m_currLoginDef;
			}
		}

		public MetadataConfiguration()
			: this(ConfigFile.Default)
		{}

		/// <summary>
		/// Order matters: the factory must exist before CheckRegistrySettings, which calls it, and
		/// the registry paths must be read before LoadSettings, whose Default case falls back on
		/// them.
		/// </summary>
		public MetadataConfiguration(ConfigFile fileToLoad) : base("\\GARRETRA\\MetadataServer\\", "oms_serverinfo2.xml", "oms_userinfo2.xml")
		{
			

			SetupDefaults();

			try
			{
				m_objFactory = new SelviFen.ObjectFactoryMulti2();
			}
			catch(System.IO.FileNotFoundException ex)
			{
				// A missing file while creating the factory is wrapped in an ApplicationException
				// carrying the fatal and reinstall messages, with the original kept as inner
				// exception.
				System.ApplicationException aX = new System.ApplicationException(Resources.ERR_FATAL + Environment.NewLine + Environment.NewLine + Resources.ERR_OBJECTFACTORYMULTI + Resources.ERR_REINSTALL_CLIENT, ex);

				throw aX;
			}
			
			CheckRegistrySettings();

			LoadSettings(fileToLoad);
		}
	
		public bool Reset()
		{
			// Reloads using the file choice recorded by the last LoadSettings call.
			return LoadSettings(this.CurrentConfigFile);
		}

		public bool LoadSettings(ConfigFile fileToLoad)
		{
			// Clearing first means any path that returns false leaves both definitions null.
			ClearSettings();

			bool bReturn = false;

			FileInfo fiServerInfo = null;
			FileInfo fiUserInfo = null;

			switch(fileToLoad)
			{
				// The all-users choice still reads credentials from the current user's folder.
				case ConfigFile.AllUsers:
					fiServerInfo = new FileInfo(AllUsersPath + this.SystemFileName);
					fiUserInfo = new FileInfo(CurrentUserPath + this.UserFileName);
					break;
				case ConfigFile.CurrentUser:
					fiServerInfo = new FileInfo(CurrentUserPath + this.SystemFileName);
					fiUserInfo = new FileInfo(CurrentUserPath + this.UserFileName);
					break;
				case ConfigFile.Default:
					// Default tries the current-user server file, then the all-users one, then the
					// registry path; e.g. with only an all-users server file present, that file is
					// paired with the current user's user file.
					if(this.CurrentUserSystemFileExists)
					{
						fiServerInfo = new FileInfo(CurrentUserPath + this.SystemFileName);
						fiUserInfo = new FileInfo(CurrentUserPath + this.UserFileName);
					}
					else if(this.AllUsersSystemFileExists)
					{
						fiServerInfo = new FileInfo(AllUsersPath + this.SystemFileName);
						fiUserInfo = new FileInfo(CurrentUserPath + this.UserFileName);
					}
					else if(this.m_strRegistrySystemPath != null && this.m_strRegistrySystemPath.Length > 0)
					{
						fiServerInfo = new FileInfo(this.m_strRegistrySystemPath);

						// The registry user path is consulted only on this fallback and only when
						// a registry system path is set.
						if(this.m_strRegistryUserPath != null && this.m_strRegistryUserPath.Length > 0)
						{
							fiUserInfo = new FileInfo(this.m_strRegistryUserPath);
						}
					}
					break;
			}

			if(fiServerInfo == null || !fiServerInfo.Exists)
			{
				bReturn = false;
			}
			else
			{
				if(fiUserInfo != null && fiUserInfo.Exists)
				{
					bReturn = ParseConfigFile(fiServerInfo, fiUserInfo);
				}
				else
				{
					bReturn = ParseConfigFile(fiServerInfo, null);
				}
			}

			// Recorded even when loading fails, so Reset and SaveMetadataFile follow the requested
			// choice.
			CurrentConfigFile = fileToLoad;

			return bReturn;
		}

		[Obsolete("Use ConnectToServer(IserverDef,string,SecureString) instead", true)]
		public bool ConnectToServer(IServerDef serverdef, string userName, string password)
		{
			return ConnectToServer(serverdef, userName, password.ConvertToSecureString());
		}

		public bool ConnectToServer(IServerDef serverdef, string userName, SecureString password)
		{
			if (serverdef == null)
			{
				throw new ArgumentNullException("serverdef");
			}

			// The dialog runs the server test itself; its outcome and policy flags are read back
			// from the form after it closes.
			ServerTestForm frmTestServer = new ServerTestForm(serverdef, "0217E202-B560-11DB-AD91-001083FF6836", userName, password);

			Cursor.Current = Cursors.WaitCursor;
			DialogResult dlgResult = frmTestServer.ShowDialog();
			Cursor.Current = Cursors.Default;

			// Cancel returns false without touching stored state, and so does a completed test
			// that did not succeed.
			if(dlgResult == DialogResult.Cancel)
			{
				frmTestServer = null;
				return false;
			}
			else
			{
				if(frmTestServer.TestWasSuccessful)
				{
					m_bPolicySavePassword = frmTestServer.PolicySavePassword;
					m_bServerIs9_2 = frmTestServer.ServerIs9_2;
					m_currServerDef = serverdef;

					// The existing login definition is reused: a null userName or password keeps
					// the old value, while the domain always comes from serverdef.
					if(m_currLoginDef == null)
					{
						m_currLoginDef = new LoginDef();
					}

					if(userName != null)
					{
						m_currLoginDef.LoginName = userName;
					}
					if(password != null)
					{
						m_currLoginDef.Password = password.ConvertToString();
					}
					m_currLoginDef.DomainName = serverdef.DomainName;

					return true;
				}
				else
				{
					return false;
				}
			}
		}

		[Obsolete("Use SaveMetadataFile(IServerDef,string,SecureString,SaveUserFile) instead", true)]
		public string SaveMetadataFile(IServerDef serverdef, string userName, string password, SaveUserFile saveLogin)
		{
			return SaveMetadataFile(serverdef, userName, password.ConvertToSecureString(), saveLogin);
		}

		public string SaveMetadataFile(IServerDef serverdef, string userName, SecureString password, SaveUserFile saveLogin)
		{
			if (serverdef == null)
			{
				throw new ArgumentNullException("serverdef");
			}

			// Connecting first refreshes m_bServerIs9_2 and m_bPolicySavePassword, which the rest
			// of this method depends on.
			if(!ConnectToServer(serverdef, userName, password))
			{
				return null;
			}

			// When the newer security interface was unavailable, the user gets a warning and
			// nothing is written.
			if(!this.m_bServerIs9_2)
			{
				MessageBox.Show(Resources.MSG_SERVER_VER_WARNING, Resources.MSG_SERVER_VER_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return null;
			}

			LoginDef login = new LoginDef();
			
			if(userName != null)
			{
				login.LoginName = userName;
			}
			if(password != null)
			{
				login.Password = password.ConvertToString();
			}

			login.DomainName = serverdef.DomainName;
		
			string strReturn = null;
			string strServer = null;
			string strUser = null;
			string strPath = null;

			// AllUsers writes the shared server file only when that location is editable, and may
			// still write the current user's login file below.
			if(CurrentConfigFile == ConfigFile.AllUsers)
			{
				if(this.IsAllUsersEditable)
				{
					strPath = AllUsersPath + this.SystemFileName;

					if(saveLogin == SaveUserFile.SaveAllUsers)
					{
						// Don't save credentials if Pwd Save policy is Off
						if(m_bPolicySavePassword)
						{
							// Credentials go into the all-users file only when the all-users save
							// choice and the policy are both on.
							m_objFactory.WriteConfigFile(strPath, serverdef, login, SelviFen.RepositoryTypes.RepositoryOMR);
						}
						else
						{
							// With the policy off, the server file is written without a login and
							// any current-user login file is removed.
							m_objFactory.WriteConfigFile(strPath, serverdef, null, SelviFen.RepositoryTypes.RepositoryOMR);
							this.DeleteCurrentUserUserInfo();
							MessageBox.Show(Resources.MSG_SECPOLICY_USER_DELETED, Resources.MSG_SECPOLICY_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else
					{
						m_objFactory.WriteConfigFile(strPath, serverdef, null, SelviFen.RepositoryTypes.RepositoryOMR);
					}
						
					strReturn = strPath + Environment.NewLine;
				}

				if(saveLogin == SaveUserFile.SaveCurrentUser)
				{
					strUser = CurrentUserPath + this.UserFileName;
					// Don't save credentials if Pwd Save policy is Off
					if(m_bPolicySavePassword)
					{
						strUser = CurrentUserPath + this.UserFileName;
						m_objFactory.WriteConfigFile(strUser, null, login, SelviFen.RepositoryTypes.RepositoryNone);

						// If the all-users location was not editable, strReturn is still null here
						// and the result is just the user file path.
						strReturn += strUser;
					}
					else
					{
						this.DeleteCurrentUserUserInfo();
						MessageBox.Show(Resources.MSG_SECPOLICY_USER_DELETED, Resources.MSG_SECPOLICY_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				
			}
			// Default is saved as the current user's, as MetadataConfigControl shows it.
			else if (CurrentConfigFile == ConfigFile.CurrentUser || CurrentConfigFile == ConfigFile.Default)
			{
				// For CurrentUser or Default, the server file always goes to the current user's
				// folder without credentials.
				strPath = CurrentUserPath + this.SystemFileName;
				m_objFactory.WriteConfigFile(strPath, serverdef, null, SelviFen.RepositoryTypes.RepositoryOMR);

				strReturn = strPath + Environment.NewLine;

				if(saveLogin == SaveUserFile.SaveCurrentUser)
				{
					// Don't save credentials if Pwd Save policy is Off
					if(m_bPolicySavePassword)
					{
						strUser = CurrentUserPath + this.UserFileName;
						m_objFactory.WriteConfigFile(strUser, null, login, SelviFen.RepositoryTypes.RepositoryNone);

						strReturn += strUser + Environment.NewLine;
					}
					else
					{
						// With the policy off, credentials are removed from the all-users server
						// file as well as from the current user's login file.
						this.RemoveCredsFromAllUsers();
						this.DeleteCurrentUserUserInfo();
						MessageBox.Show(Resources.MSG_SECPOLICY_USER_DELETED, Resources.MSG_SECPOLICY_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}

			// NoSave removes any stored current-user login in every branch, after the writes
			// above.
			if(saveLogin == SaveUserFile.NoSave)
			{
				this.DeleteCurrentUserUserInfo();
			}

			// Newline-separated paths of the files written, or null when nothing was written.
			return strReturn;
		}

		[Obsolete("Use (string,IServerDef,string,SecureString,SaveUserFile) instead", true)]
		public string SaveMetadataFileAs(string path, IServerDef serverdef, string userName, string password, SaveUserFile saveLogin)
		{
			return SaveMetadataFileAs(path, serverdef, userName, password.ConvertToSecureString(), saveLogin);
		}

		public string SaveMetadataFileAs(string path, IServerDef serverdef, string userName, SecureString password, SaveUserFile saveLogin)
		{
			// save the current xml data to path specified

			if (serverdef == null && saveLogin == SaveUserFile.NoSave)
			{
				throw new ArgumentNullException("serverdef");
			}

			LoginDef login = new LoginDef();
			
			if(userName != null)
			{
				login.LoginName = userName;
			}
			if(password != null)
			{
				login.Password = password.ConvertToString();
			}

			// The domain comes from serverdef, else from the currently loaded definition, else
			// empty.
			if(serverdef != null)
			{
				login.DomainName = serverdef.DomainName;
			}
			else if(m_currServerDef != null)
			{
				login.DomainName = m_currServerDef.DomainName;
			}
			else
			{
				login.DomainName = "";
			}

			if(serverdef == null && saveLogin != SaveUserFile.NoSave)
			{
				m_objFactory.WriteConfigFile(path, null, login, SelviFen.RepositoryTypes.RepositoryNone);
			}
			if(saveLogin != SaveUserFile.NoSave)
			{
				m_objFactory.WriteConfigFile(path, serverdef, login, SelviFen.RepositoryTypes.RepositoryOMR);
			}
			else
			{
				// NoSave writes the server definition with no login.
				m_objFactory.WriteConfigFile(path, serverdef, null, SelviFen.RepositoryTypes.RepositoryOMR);
			}
			
			return path;
		}

		private void RemoveCredsFromAllUsers()
		{
			// user info should not be in all users

			IServerDef currServerDef = this.m_currServerDef;
			// ParseConfigFile below replaces both current definitions, so they are saved here and
			// restored after the rewrite.
			LoginDef currLoginDef = this.m_currLoginDef;

			string strPath = this.AllUsersPath + this.SystemFileName;

			FileInfo fiNew = new FileInfo(strPath);
			// Nothing changes when the all-users location is not editable or its server file is
			// missing.
			if(!this.IsAllUsersEditable || !ParseConfigFile(fiNew, null))
			{
				return;
			}

			// m_currServerDef here is the all-users definition just parsed, so the file is
			// rewritten with its own server settings and no login.
			m_objFactory.WriteConfigFile(strPath, m_currServerDef, null,  SelviFen.RepositoryTypes.RepositoryOMR);

			m_currServerDef = currServerDef;
			m_currLoginDef = currLoginDef;
		}

		private void CheckRegistrySettings()
		{
			RegistryKey localUser = Registry.CurrentUser;
			RegistryKey localSystem = Registry.LocalMachine;

			RegistryKey rkConfig = null;

			// The same subkey and value name are read from the current-user hive for the user file
			// path and from the local-machine hive for the system file path.
			rkConfig = localUser.OpenSubKey(@"Software\Garretra Institute Inc.\ObjectManager\1.0");
			if(rkConfig != null)
			{
				m_strRegistryUserPath = (string)rkConfig.GetValue("Metadata Source File");
				rkConfig.Close();
			}

			rkConfig = localSystem.OpenSubKey(@"Software\Garretra Institute Inc.\ObjectManager\1.0");
			if(rkConfig != null)
			{
				m_strRegistrySystemPath = (string)rkConfig.GetValue("Metadata Source File");
				rkConfig.Close();
			}

			// Runs only from the constructor, after the factory has been created.
			if(this.m_strRegistrySystemPath != null || this.m_strRegistryUserPath != null)
			{
				m_objFactory.SetMetadataFile(null, null, true);
			}

			localUser.Close();
			localSystem.Close();

			localUser = null;
			localSystem = null;
		}

		private bool ParseConfigFile(FileInfo fiServerInfo, FileInfo fiUserInfo)
		{
			XmlDocument xmlConfig = new XmlDocument();
			XmlDocument xmlUser = new XmlDocument();

			string strRedirectOrSystem;

			try
			{
				if(fiServerInfo != null && fiServerInfo.Exists)
				{
					// XmlDocument.Load throws XmlException on malformed XML; the catch below
					// rethrows it unchanged.
					xmlConfig.Load(fiServerInfo.FullName);

					XmlElement doc = xmlConfig.DocumentElement;
					strRedirectOrSystem = doc.Name;
				}
				else
				{
					// A missing server file is the only case that returns false; malformed or
					// unsupported content throws instead.
					return false;
				}
			}
			catch(System.Xml.XmlException)
			{
				throw;
			}

			XmlElement xmlElementWorking;
			ServerDef newServerDef = new SelviFen.ServerDef();
			LoginDef newLogin = new SelviFen.LoginDef();

			

			// Only a Redirect root is parsed; any other root yields empty new definitions that
			// still replace the current ones and return true.
			if(strRedirectOrSystem == "Redirect")
			{
				XmlNodeList logicalServerProperties = xmlConfig.SelectNodes("/Redirect/LogicalServer/Properties/Property");
								
				// Get Bridge Logical Server Properties
				foreach(XmlElement bridgeElement in logicalServerProperties)
				{
					string strPropertyName = bridgeElement.GetAttribute("PropertyName");
					string strPropertyValue = bridgeElement.GetAttribute("DefaultValue");
					// GetAttribute returns an empty string for a missing attribute, so properties
					// without a name are skipped.
					if(strPropertyName != null && strPropertyName.Length > 0)
					{
						if(strPropertyName.Equals("SecurityPackage"))
						{
							newServerDef.BridgeSecurityPackage = strPropertyValue;
						}
						else if(strPropertyName.Equals("SPN"))
						{
							newServerDef.BridgeServicePrincipalName = strPropertyValue;
						}
						else if(strPropertyName.Equals("SecurityPackageList"))
						{
							newServerDef.BridgeSecurityPackageList = strPropertyValue;
						}
					}
				}

				// <ServerComponent ...>
				XmlNodeList logicalServerChilds = xmlConfig.GetElementsByTagName("ServerComponent");
				// Only the first ServerComponent in the document is used; if none exists, or the
				// first is not an element, parsing aborts with an XmlException.
				if(logicalServerChilds.Count < 1)
				{
					XmlException xmlEx = new XmlException(Resources.IDS_XML_ERROR + Resources.IDS_XML_ERROR_SERVERCOMPONENT);
					throw xmlEx;
				}

				XmlNode logicalServerNode = logicalServerChilds.Item(0);
				if(logicalServerNode.NodeType != XmlNodeType.Element)
				{
					XmlException xmlEx = new XmlException(Resources.IDS_XML_ERROR + Resources.IDS_XML_ERROR_SERVERCOMPONENT);
					throw xmlEx;
				}

				XmlElement serverComponentElement = (XmlElement)logicalServerNode;
				XmlNodeList serverComponentProperties = serverComponentElement.GetElementsByTagName("Property");
				if(serverComponentProperties.Count > 0)
				{
					foreach(XmlNode childNode in serverComponentProperties)
					{
						xmlElementWorking = (XmlElement)childNode;
						string strProperty = xmlElementWorking.GetAttribute("PropertyName");
							
						string strDefaultValue =  xmlElementWorking.GetAttribute("DefaultValue");

						// The encryption level maps "credentials" to user-and-password,
						// "everything" to all, and any other value, including empty, to none.
						if(strProperty == "RequiredEncryptionLevel")
						{
							if(strDefaultValue == "credentials")
							{
								newServerDef.BridgeEncryptionLevel = SelviFen.EncryptionLevels.EncryptUserAndPassword;
							}
							else if(strDefaultValue == "everything")
							{
								newServerDef.BridgeEncryptionLevel = SelviFen.EncryptionLevels.EncryptAll;
							}
							else
							{
								newServerDef.BridgeEncryptionLevel = SelviFen.EncryptionLevels.EncryptNone;
							}
						}
						else if(strProperty == "ServerEncryptionAlgorithms")
						{
							newServerDef.BridgeEncryptionAlgorithm = strDefaultValue;
						}
						else if(strProperty == "BaseDN")
						{
							// A BaseDN property aborts parsing with the LDAP error.
							XmlException xmlEx = new XmlException(Resources.IDS_XML_ERROR + Resources.IDS_XML_ERROR_LDAP);
							throw xmlEx;
						}
					}
				}

				// <TCPIPConnection ...> (BRIDGE)
				XmlNodeList TCPIPConnectionChilds = serverComponentElement.GetElementsByTagName("TCPIPConnection");
				// A COMConnection is accepted in place of a TCPIPConnection, but only a
				// TCPIPConnection with the Bridge protocol fills in host, port and service below.
				if(TCPIPConnectionChilds.Count < 1)
				{
					// Also check for <COMConnection ...>
					TCPIPConnectionChilds = serverComponentElement.GetElementsByTagName("COMConnection");
					if(TCPIPConnectionChilds.Count < 1)
					{
						XmlException xmlEx = new XmlException(Resources.IDS_XML_ERROR + Resources.IDS_XML_ERROR_COM);
						throw xmlEx;
					}
				}
				// Get Auth Domain Node
				XmlNodeList AuthDomainList = xmlConfig.GetElementsByTagName("AuthenticationDomain");
				// With several AuthenticationDomain elements the last one wins, and more than one
				// Login inside a domain is rejected.
				foreach(XmlNode childNode in AuthDomainList)
				{
					if(childNode.NodeType == XmlNodeType.Element)
					{
						xmlElementWorking = (XmlElement)childNode;

						newServerDef.DomainName = xmlElementWorking.GetAttribute("Name");
						newLogin.DomainName = xmlElementWorking.GetAttribute("Name"); 

						XmlNodeList childNodes = xmlElementWorking.GetElementsByTagName("Login");

						if(childNodes.Count > 1)
						{
							XmlException xmlEx = new XmlException(Resources.IDS_XML_ERROR + Resources.IDS_XML_ERROR_TOOMANYLOGINS);
							throw xmlEx;
						}

						if(childNodes.Count == 1)
						{
							logicalServerNode = childNodes.Item(0);
							xmlElementWorking = (XmlElement)logicalServerNode;

							newLogin.LoginName = xmlElementWorking.GetAttribute("UserID");
							newLogin.Password = xmlElementWorking.GetAttribute("Password");
						}
					}
				}

				// Get required info from the TCPIP Node.
				logicalServerNode = TCPIPConnectionChilds.Item(0);
				xmlElementWorking = (XmlElement)logicalServerNode;

				if(xmlElementWorking.GetAttribute("ApplicationProtocol") == "LDAP")
				{
					XmlException xmlEx = new XmlException(Resources.IDS_XML_ERROR + Resources.IDS_XML_ERROR_LDAP);
					throw xmlEx;
				}

				if(xmlElementWorking.Name == "TCPIPConnection" &&
					(xmlElementWorking.GetAttribute("ApplicationProtocol") == "Bridge"))
				{
					newServerDef.Protocol = SelviFen.Protocols.ProtocolBridge;
					newServerDef.MachineDNSName = xmlElementWorking.GetAttribute("HostName");
					
					string port = xmlElementWorking.GetAttribute("Port");
					if(port != null && port.Length > 0)
					{
						// The port is parsed with the invariant culture; a non-numeric or
						// out-of-range value throws from Int32.Parse.
						newServerDef.Port = Int32.Parse(port, System.Globalization.CultureInfo.InvariantCulture);
					}
					
					newServerDef.ServiceName = xmlElementWorking.GetAttribute("Service");
				}
				
				
				newServerDef.ClassIdentifier = serverComponentElement.GetAttribute("ClassIdentifier");
			}

			// Get User Module
			// Second File is Optional. 
			if(fiUserInfo != null && fiUserInfo.Exists)
			{
				// The user file is optional and loaded outside the try; its domain and login
				// values override those from the server file.
				xmlUser.Load(fiUserInfo.FullName);

				// <AuthenticationDomain> (all)
				XmlNodeList AuthDomainList = xmlUser.GetElementsByTagName("AuthenticationDomain");
				foreach(XmlNode childNode in AuthDomainList)
				{
					if(childNode.NodeType == XmlNodeType.Element)
					{
						xmlElementWorking = (XmlElement)childNode;
						
						newServerDef.DomainName = xmlElementWorking.GetAttribute("Name");
						newLogin.DomainName = xmlElementWorking.GetAttribute("Name"); 
						
						XmlNodeList childNodes = xmlElementWorking.GetElementsByTagName("Login");

						if(childNodes.Count > 1)
						{
							XmlException xmlEx = new XmlException(Resources.IDS_XML_ERROR + Resources.IDS_XML_ERROR_TOOMANYLOGINS);
							throw xmlEx;
						}
						
						if(childNodes.Count == 1)
						{
							XmlNode LoginElement = childNodes.Item(0);
							xmlElementWorking = (XmlElement)LoginElement;
							
							newLogin.LoginName = xmlElementWorking.GetAttribute("UserID");
							newLogin.Password = xmlElementWorking.GetAttribute("Password");
						}
					}
				}
			}
		
			// Get ready to return
			m_currServerDef = newServerDef;
			m_currLoginDef = newLogin;

			return true;
		}

		protected internal void ClearSettings()
		{
			// Called by LoadSettings before loading; as protected internal, it can also be called
			// from derived types and from elsewhere in the assembly to drop the loaded profile.
			m_currServerDef = null;
			m_currLoginDef = null;
		}
	}
}
