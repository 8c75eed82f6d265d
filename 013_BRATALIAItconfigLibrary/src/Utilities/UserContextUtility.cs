/*
 * Wraps a UserContext so that the configuration tool can locate its configuration files, load a
 * metadata repository and prompt the user for logins. UserContextUtility registers itself as the
 * context's credentials handler only for the duration of SetConfigFiles or a repository load.
 * During a load the context may call back into GetCredentials, which shows a LoginForm on the UI
 * thread. The loaded repository is handed to a cached ObjectFactoryMulti2 for metadata queries.
 * Several lookups build file paths under the all-users and current-user application data folders,
 * preferring AuthenticationService files over MetadataServer files.
 */
using System;
using System.Security;
using System.Windows.Forms;
using BRATALIA.AuthenticationService.ClientUserContext;
using BRATALIA.AuthenticationService.SecureStringExtention;
using BRATALIA.Itconfig.Library.Forms;
using BRATALIA.Itconfig.Library.Properties;
using System.IO;
using System.Runtime.InteropServices;

namespace BRATALIA.Itconfig.Library.Utilities
{
	internal class UserContextUtility : IProvideCredentials, IDisposable
	{
		private UserContext m_userContext;
		private SelviFen.ObjectFactoryMulti2 m_objFactory;
		private string m_strLastUsername;
		private SecureString m_strLastPassword;
		private Form m_uiThreadForm;
		private bool m_bTestWithUserContext;
		private Login m_login;
		/// <summary>
		/// Static, so the count is shared by every instance. It counts the prompts the user
		/// accepted since the last repository load, and CreateObjectFactoryMulti resets it to zero.
		/// </summary>
		private static int m_loginQueries;
		/// <summary>
		/// The file name fields below begin with a backslash, so plain concatenation with these
		/// folder paths gives a full file path.
		/// </summary>
		private string m_strAllUsersPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
		private string m_strCurrentUserPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
		private string m_strMetadataUserFileName = @"\GARRETRA\MetadataServer\oms_userinfo2.xml";
		private string m_strMetadataServerFileName = @"\GARRETRA\MetadataServer\oms_serverinfo2.xml";
		private string m_strAuthServiceUserFileName = @"\GARRETRA\AuthenticationService\userinfo.xml";
		private string m_strAuthServiceServerFileName = @"\GARRETRA\AuthenticationService\serverinfo.xml";
		private Repository m_repository;
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

		public UserContextUtility() 
		{
			this.m_userContext = new UserContext();
		}

		/// <summary>
		/// The handler is set before the files are passed on, so any credential request raised
		/// while they are applied reaches GetCredentials.
		/// </summary>
		public void SetConfigFiles(string serverFile, string userFile) 
		{
			m_userContext.CredentialsHandler = this;
			m_userContext.SetConfigFiles(serverFile, userFile);
		}

		/// <summary>
		/// Runs only if Dispose was never called, because Dispose(true) suppresses finalization.
		/// </summary>
		~UserContextUtility()
		{
			Dispose(false);
		}

		/// <summary>
		/// Retrieves the instance of the UserContext Object
		/// </summary>
		public UserContext GetUserContext() 
		{
			return this.m_userContext;
		}

		/// <summary>
		/// Adds a login to the repository
		/// </summary>
		[Obsolete("This is Obsolete, Use AddLogin(string,SecureString,string) instead", true)]
		public void AddLogin(string username, string password, string domain) {
			// Marked Obsolete with error set to true, so any call to this overload fails to
			// compile; only the SecureString overload is usable.
			m_userContext.AddLogin(new Login(username, password.ConvertToSecureString(), domain));
		}

		/// <summary>
		/// Adds a login to the repository
		/// </summary>
		public void AddLogin(string username, SecureString Password, string domain) {
			m_userContext.AddLogin(new Login(username, Password, domain));
		}
		/// <summary>
		/// Gets an ObjectFactoryMulti2 instance for use in metadata queries
		/// </summary>
		public SelviFen.ObjectFactoryMulti2 GetObjectFactoryMulti(bool refreshMetadata) 
		{
			// Clearing the cache forces a new repository load, and with it possibly a new
			// credential prompt.
			if(refreshMetadata) 
			{
				m_objFactory = null;
			}
			if(m_objFactory != null) return m_objFactory;
			CreateObjectFactoryMulti();
			return m_objFactory;
		}

		public bool ServerDefinitionsExist()
		{
			// A null repository means no load has happened yet or the last one failed, so a load
			// is attempted first.
			if (m_repository == null) 
			{
				CreateObjectFactoryMulti();
			}
			// The load failed or was cancelled, and its error has already been shown by
			// CreateObjectFactoryMulti.
			if (m_repository == null) return false;
			try
			{
				// m_objFactory is created by CreateObjectFactoryMulti, the only place that sets
				// m_repository. ServerDefs is read through COM, and a COMException there is logged
				// and reported as false.
				if (m_objFactory.ServerDefs.Count > 0) 
				{
					return true;
				} 
				else 
				{
					return false;
				}
			} 
			catch(COMException ex) 
			{
				log.Debug(Resources.ERR_COMEXCEPTION, ex);
				return false;
			}
		}

		/// <summary>
		/// Only the all-users server file is looked up; UserFile is always empty because user files
		/// are per user. If both server files exist, the AuthenticationService one wins.
		/// </summary>
		public ConfigFiles GetAllUserFiles() 
		{
			ConfigFiles configFiles = new ConfigFiles();

			FileInfo aservInfo = new FileInfo(this.m_strAllUsersPath + this.m_strAuthServiceServerFileName);
			FileInfo moservInfo = new FileInfo(this.m_strAllUsersPath + this.m_strMetadataServerFileName);

			if(StaticMethods.CheckFileExists(aservInfo)) 
			{
				configFiles.ServerFile = aservInfo.FullName;
				configFiles.UserFile = string.Empty;
			} 
			else if(StaticMethods.CheckFileExists(moservInfo)) 
			{
				configFiles.ServerFile = moservInfo.FullName;
				configFiles.UserFile = string.Empty;
			} 
			else 
			{
				configFiles.ServerFile = string.Empty;
				configFiles.UserFile = string.Empty;
			}
			return configFiles;
		}

		/// <summary>
		/// The user file is paired with the kind of server file that was found. For example, when
		/// only the MetadataServer server file exists, the MetadataServer user file is used, and
		/// UserFile stays empty if it is absent.
		/// </summary>
		public ConfigFiles GetCurrentUserFiles() 
		{
			ConfigFiles configFiles = new ConfigFiles();

			FileInfo aservInfo = new FileInfo(this.m_strCurrentUserPath + this.m_strAuthServiceServerFileName);
			FileInfo moservInfo = new FileInfo(this.m_strCurrentUserPath + this.m_strMetadataServerFileName);

			if(StaticMethods.CheckFileExists(aservInfo))
			{
				configFiles.ServerFile = aservInfo.FullName;
				FileInfo auserInfo = new FileInfo(this.m_strCurrentUserPath + this.m_strAuthServiceUserFileName);
				if(StaticMethods.CheckFileExists(auserInfo)) 
				{
					configFiles.UserFile = auserInfo.FullName;
				} 
				else 
				{
					configFiles.UserFile = string.Empty;
				}
			} 
			else if(StaticMethods.CheckFileExists(moservInfo)) 
			{
				configFiles.ServerFile = moservInfo.FullName;
				FileInfo monserInfo = new FileInfo(this.m_strCurrentUserPath + this.m_strMetadataUserFileName);
				if(StaticMethods.CheckFileExists(monserInfo)) 
				{
					configFiles.UserFile = monserInfo.FullName;
				} 
				else 
				{
					configFiles.UserFile = string.Empty;
				}
			} 
			else 
			{
				configFiles.ServerFile = string.Empty;
				configFiles.UserFile = string.Empty;
			}
			return configFiles;
		}

		/// <summary>
		/// Starts with both names empty, so an empty ServerFile means no server file exists in
		/// either location.
		/// </summary>
		public ConfigFiles GetDefaultFiles() 
		{
			ConfigFiles configFiles = new ConfigFiles();

			FileInfo current_aservInfo = new FileInfo(this.m_strCurrentUserPath + this.m_strAuthServiceServerFileName);
			FileInfo current_moservInfo = new FileInfo(this.m_strCurrentUserPath + this.m_strMetadataServerFileName);

			FileInfo all_aservInfo = new FileInfo(this.m_strAllUsersPath + this.m_strAuthServiceServerFileName);
			FileInfo all_moservInfo = new FileInfo(this.m_strAllUsersPath + this.m_strMetadataServerFileName);

			configFiles.ServerFile = string.Empty;
			configFiles.UserFile = string.Empty;

			// All-users server files are checked first. The user file still comes from the
			// current-user folder.
			if(StaticMethods.CheckFileExists(all_aservInfo)) {
				configFiles.ServerFile = all_aservInfo.FullName;
				FileInfo auserInfo = new FileInfo(this.m_strCurrentUserPath + this.m_strAuthServiceUserFileName);
				if(StaticMethods.CheckFileExists(auserInfo)) 
				{
					configFiles.UserFile = auserInfo.FullName;
				} 
				else 
				{
					configFiles.UserFile = string.Empty;
				}
			} 
			else if (StaticMethods.CheckFileExists(all_moservInfo)) 
			{
				configFiles.ServerFile = all_moservInfo.FullName;
				FileInfo monserInfo = new FileInfo(this.m_strCurrentUserPath + this.m_strMetadataUserFileName);
				if(StaticMethods.CheckFileExists(monserInfo)) 
				{
					configFiles.UserFile = monserInfo.FullName;
				} 
				else 
				{
					configFiles.UserFile = string.Empty;
				}
			}

			// Current-user files are checked second and overwrite the all-users choice. For
			// example, with an all-users AuthenticationService server file and a current-user
			// MetadataServer server file, the result is the current-user MetadataServer pair.
			if(StaticMethods.CheckFileExists(current_aservInfo)) 
			{
				configFiles.ServerFile = current_aservInfo.FullName;
				FileInfo auserInfo = new FileInfo(this.m_strCurrentUserPath + this.m_strAuthServiceUserFileName);
				if(StaticMethods.CheckFileExists(auserInfo)) 
				{
					configFiles.UserFile = auserInfo.FullName;
				} 
				else 
				{
					configFiles.UserFile = string.Empty;
				}
			} 
			else if (StaticMethods.CheckFileExists(current_moservInfo)) 
			{
				configFiles.ServerFile = current_moservInfo.FullName;
				FileInfo monserInfo = new FileInfo(this.m_strCurrentUserPath + this.m_strMetadataUserFileName);
				if(StaticMethods.CheckFileExists(monserInfo)) 
				{
					configFiles.UserFile = monserInfo.FullName;
				}
				else 
				{
					configFiles.UserFile = string.Empty;
				}
			}

			return configFiles;
		}

		public Login OmrUser {
			get { return this.m_login; }
		}

		/// <summary>
		/// Loads the repository, possibly prompting through GetCredentials, then hands it to the
		/// cached factory. Errors are shown to the user and logged instead of being thrown.
		/// </summary>
		private void CreateObjectFactoryMulti() 
		{
			try
			{
				m_userContext.CredentialsHandler = this;
				// Cleared first so that a failed load leaves m_repository null, which
				// ServerDefinitionsExist checks.
				m_repository = null;
				m_repository = m_userContext.GetRepository();
			} 
			catch(UserContextException uex) 
			{
				// A cancelled prompt is only logged, so the user does not see an error for their
				// own cancel.
				if(uex.Reason != CredentialReason.UserCanceled) {
					StaticMethods.DisplayException(uex);
				}
				log.Debug(Resources.IDS_FUNC_DEBUG, uex);
			} 
			catch(Exception ex) 
			{
				StaticMethods.DisplayException(ex);
				log.Debug(Resources.IDS_FUNC_DEBUG, ex);
			}
			finally
			{
				// Unregisters the handler whether or not the load succeeded. The UI form is then
				// repainted after any dialog that covered it.
				m_userContext.CredentialsHandler = null;
				if(m_uiThreadForm != null)
				{
					if(m_uiThreadForm.InvokeRequired)
					{
						m_uiThreadForm.Invoke(new UpdateDelegate(m_uiThreadForm.Refresh));
					}
					else
					{
						m_uiThreadForm.Refresh();
					}
				}
			}

			// Resets the count for the next load, so the first prompt of that load does not call
			// SetCredentialDescription.
			m_loginQueries = 0;

			// The factory object is reused across loads; only its repository is replaced.
			if(m_objFactory == null) 
			{
				m_objFactory = new SelviFen.ObjectFactoryMulti2();
			}
			try
			{
				// When the repository exists but its IOmi is null, SetRepository is not called and
				// the factory keeps its previous repository.
				if(m_repository != null) 
				{
					if (m_repository.IOmi != null)
					{
						m_objFactory.SetRepository(m_repository.IOmi);
					}
				} 
				else 
				{
					m_objFactory.SetRepository(null);
				}
			} 
			catch(COMException ex) 
			{
				StaticMethods.DisplayException(ex);
				log.Debug(Resources.IDS_FUNC_DEBUG, ex);
			} 
			catch(Exception ex) 
			{
				StaticMethods.DisplayException(ex);
				log.Debug(Resources.IDS_FUNC_DEBUG, ex);
			} 
			finally
			{
				if(m_uiThreadForm != null)
				{
					if(m_uiThreadForm.InvokeRequired)
					{
						m_uiThreadForm.Invoke(new UpdateDelegate(m_uiThreadForm.Refresh));
					}
					else
					{
						m_uiThreadForm.Refresh();
					}
				}
			}
		}


		/// <summary>
		/// Gets and sets whether the connection will use the UserContext object
		/// </summary>
		public bool TestWithUserContext
		{
			get { return this.m_bTestWithUserContext;}
			set { this.m_bTestWithUserContext = value;}
		}

		public bool AllUsersServerFileExists
		{
			get 
			{
				FileInfo aservInfo = new FileInfo(this.m_strAllUsersPath + this.m_strAuthServiceServerFileName);
				FileInfo moservInfo = new FileInfo(this.m_strAllUsersPath + this.m_strMetadataServerFileName);

				return StaticMethods.CheckFileExists(aservInfo) || StaticMethods.CheckFileExists(moservInfo);
			}
		}

		public bool CurrentUserServerFileExists
		{
			get 
			{
				FileInfo aservInfo = new FileInfo(this.m_strCurrentUserPath + this.m_strAuthServiceServerFileName);
				FileInfo moservInfo = new FileInfo(this.m_strCurrentUserPath + this.m_strMetadataServerFileName);

				return StaticMethods.CheckFileExists(aservInfo) || StaticMethods.CheckFileExists(moservInfo);
			}
		}

		public bool CurrentUserUserFileExists
		{
			get 
			{
				FileInfo auserInfo = new FileInfo(this.m_strCurrentUserPath + this.m_strAuthServiceUserFileName);
				FileInfo monserInfo = new FileInfo(this.m_strCurrentUserPath + this.m_strMetadataUserFileName);

				return StaticMethods.CheckFileExists(auserInfo) || StaticMethods.CheckFileExists(monserInfo);
			}
		}

		/// <summary>
		/// Gets and sets the UIThread form.  This form will be refreshed when a long running process
		/// is done.  This can make the form repaint smoothly when a prompt for a password is diaplyed or if a long running
		/// query is being done.
		/// </summary>
		public Form UIThreadForm 
		{
			get { return this.m_uiThreadForm; }
			set { this.m_uiThreadForm = value; }
		}

		/// <summary>
		/// Called when the server needs to get credentials in order to connect to something.
		/// </summary>
		public virtual Login GetCredentials(string machine, string domain, string serverType, CredentialReason reason, bool canSave, out bool save) 
		{
			// WinForms controls may be touched only on the thread that created them, so the
			// prompt is shown on the UI thread when this is called from a worker thread.
			if(m_uiThreadForm != null && m_uiThreadForm.InvokeRequired)
			{
				// An out parameter cannot be used inside an anonymous method, so the inner save
				// flag is copied through this local.
				bool saveResult = false;
				// Invoke blocks until the recursive call finishes on the UI thread. There
				// InvokeRequired is false, so the dialog branch below runs.
				Login result = (Login)m_uiThreadForm.Invoke(new CredentialsDelegate(delegate()
				{
					bool s;
					Login lg = GetCredentials(machine, domain, serverType, reason, canSave, out s);
					saveResult = s;
					return lg;
				}));
				save = saveResult;
				return result;
			}

			// The dialog is prefilled with the last accepted username and password, which are
			// cleared after a cancel.
			LoginForm l = new LoginForm(this.m_strLastUsername, this.m_strLastPassword, machine);
			l.SavePasswordEnabled = canSave;
			// A nonzero count means a login was already accepted during this load and a further
			// prompt has been requested.
			if(m_loginQueries > 0)
			{
				l.SetCredentialDescription();
			}
			DialogResult ret;

			// Saved so that the form's cursor can be restored after the dialog closes.
			Cursor oldCursor = m_uiThreadForm != null ? m_uiThreadForm.Cursor : null;

			if(this.m_uiThreadForm != null) 
			{
				ret = l.ShowDialog(this.m_uiThreadForm);
				if(m_uiThreadForm.InvokeRequired)
				{
					m_uiThreadForm.Invoke(new UpdateDelegate(m_uiThreadForm.Refresh));
				} 
				else 
				{
					m_uiThreadForm.Refresh();
				}
				m_uiThreadForm.Cursor = oldCursor;
			} 
			else 
			{
				ret = l.ShowDialog();
			}

			// Set on both OK and cancel, so the out parameter is always assigned.
			save = l.SavePassword;

			if(ret == DialogResult.OK) 
			{
				m_loginQueries++;
				m_strLastUsername = l.Username;
				m_strLastPassword = l.SecurePassword;
				// The returned Login uses the domain passed in by the caller, not one typed in the
				// dialog. It is also kept for OmrUser.
				this.m_login = new Login(l.Username, m_strLastPassword, domain);
				return this.m_login;
			} 
			else 
			{
				// On cancel the stored credentials are cleared and null is returned to the
				// UserContext.
				m_strLastUsername = "";
				m_strLastPassword = new SecureString();
				return null;
			}
		}

		/// <summary>
		/// Gets the max number of retries that will be done before throwing an exception.
		/// </summary>
		public int MaxRetries{get{return 3;}}

		private bool disposed = false;
		public void Dispose()
		{
			if (!this.disposed)
				this.Dispose(true);
		}

		/// <summary>
		/// The UserContext is disposed on both the explicit path and the finalizer path. The
		/// disposed flag makes repeated calls do nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing) 
		{
			if(!this.disposed)
			{
				if(m_userContext != null) 
				{
					m_userContext.Dispose();
					m_userContext = null;
				}
				this.disposed = true;
				if(disposing) 
				{
					GC.SuppressFinalize(this);
				}
			}
		}

		/// <summary>
		/// Used to marshal Form.Refresh onto the UI thread with Invoke.
		/// </summary>
		delegate void UpdateDelegate();

		/// <summary>
		/// Used to run the credential prompt on the UI thread through Invoke.
		/// </summary>
		private delegate Login CredentialsDelegate();
	}
}
