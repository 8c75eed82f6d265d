/*
 * Runs a connection test against a server and writes a readable report of it into an in-memory
 * stream. A caller starts TestServer, which runs CreateConnection on a background delegate and
 * polls an event until that work ends or CancelTest raises the cancel flag. CreateConnection takes
 * the user-context path when a user context was supplied, otherwise the object-factory path.
 * Either way the outcome ends up in the report: success, a failed connection, or any exception.
 * Progress and failures are pushed to the parent form on its UI thread. GetTestLog reads the
 * report back, and Dispose releases the connection and COM objects.
 */
using System;
using System.Reflection;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Globalization;
using log4net;
using BRATALIA.Itconfig.Library.Forms;
using BRATALIA.Itconfig.Library.Utilities;
using GARRETRA;

namespace BRATALIA.Itconfig.Library.ServerTests
{
    /// <summary>
    /// Holds a connection and COM objects that only Dispose releases; the finalizer's
    /// Dispose(false) just marks the instance disposed and runs no cleanup.
    /// </summary>
    internal class GARRETRAServerTest : IDisposable
    {
		/// <summary>
		/// Receives only debug entries for exceptions swallowed while logging or cleaning up; the
		/// user-facing report goes to m_statusWriter instead.
		/// </summary>
		protected static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		#region protected fields

		/// <summary>
		/// Interface object from either connection path; a Workspace is closed on cancel, and
		/// CloseObjects releases it with ReleaseComObject.
		/// </summary>
		protected object m_garretraObject ;
		/// <summary>
		/// Built lazily by CreateObjectManager on a background delegate, so it can still be null
		/// after the wait that follows it.
		/// </summary>
		protected SelviFen.ObjectFactoryMulti2 m_objFactory ;
		protected UserContextUtility m_userContext ;
		/// <summary>
		/// Null on the user-context path; LogConnectionFailed uses this to choose between logging
		/// the definition and logging the logical and server names.
		/// </summary>
		protected SelviFen.IServerDef m_garretraServerDef ;
		protected string m_logicalName ;
		protected string m_serverName ;
		protected string m_username ;
		protected SecureString m_password;
		private string m_garretraObjectName ;
		/// <summary>
		/// Shared by m_statusWriter, which appends report lines, and m_statusReader, which
		/// GetTestLog uses after flushing and rewinding.
		/// </summary>
		protected MemoryStream m_msStatus ;
		protected StreamReader m_statusReader ;
		protected StreamWriter m_statusWriter ;
		/// <summary>
		/// Set by each successful path and by the completion callback in TestServer, so the polling
		/// loop ends on success, failure or exception alike.
		/// </summary>
		private ManualResetEvent m_connectionComplete = new ManualResetEvent( false ) ;
		/// <summary>
		/// Signalled by CreateObjectManager so CreateConnectionWithObjectFactoryMulti can stop
		/// waiting for the factory.
		/// </summary>
		private ManualResetEvent m_createObjectManagerComplete = new ManualResetEvent( false ) ;
		/// <summary>
		/// Together with m_isServerConnected, decides in GetTestLog whether an empty report becomes
		/// the no-log message or null.
		/// </summary>
		protected bool m_isTestSuccessful ;
		protected bool m_isServerConnected ;
		/// <summary>
		/// Written by CancelTest from the caller's thread and checked by the background work
		/// between its blocking steps.
		/// </summary>
		protected bool m_cancelTest ;
		protected ServerTestForm m_frmParent ;
		#endregion

		#region private fields
		
		/// <summary>
		/// Only assigned on the user-context path; disposed by ConnectionFailed when a form is
		/// attached, or else by CloseObjects.
		/// </summary>
		private BRATALIA.AuthenticationService.ConnectionFactory.Connection m_garretraConnection = null;

		#endregion

		/// <summary>
		/// Constructor for direct IOM bridge connections.
		/// </summary>
		/// <param name="serverDef"></param>
		/// <param name="frmServerTest"></param>
		/// <param name="username"></param>
		/// <param name="password"></param>
		[Obsolete("Use GARRETRAServerTest(IServerDef,ServerTestForm,string,SecureString) instead",true)]
		public GARRETRAServerTest( SelviFen.IServerDef serverDef, ServerTestForm frmServerTest, string username, string password )
		{
			// The Obsolete attribute is marked as an error, so calls to this overload do not
			// compile; the plain password is converted to a SecureString before it is stored.
			this.InitializeVariables( frmServerTest, username, AuthenticationService.SecureStringExtention.SecureStringExtention.ConvertToSecureString(password) ) ;
			this.m_garretraServerDef = serverDef ;
		}

		/// <summary>
		/// Leaves m_userContext null, so CreateConnection takes the object-factory path with these
		/// credentials.
		/// </summary>
		public GARRETRAServerTest( SelviFen.IServerDef serverDef, ServerTestForm frmServerTest, string username, SecureString password )
		{
			this.InitializeVariables( frmServerTest, username, password ) ;
			this.m_garretraServerDef = serverDef ;
		}

		/// <summary>
		/// Constructor for UserContext connections.  Note that this test cannot be performed for EG Servers
		/// </summary>
		/// <param name="userContext">A configured User Context.</param>
		/// <param name="logicalName">The logical server name used to create the ServerDef</param>
		/// <param name="serverName">The server name used to create the ServerDef</param>
		/// <param name="frmServerTest">The ServerTestFrom form that will display the test.</param>
		public GARRETRAServerTest( UserContextUtility userContext, string logicalName, string serverName, ServerTestForm frmServerTest )
		{
			// No credentials are given on this path and m_garretraServerDef stays null. A failed
			// connection therefore logs the logical and server names instead of a server
			// definition.
			this.InitializeVariables( frmServerTest, null, null ) ;
			this.m_userContext = userContext ;
			this.m_logicalName = logicalName ;
			this.m_serverName = serverName ;
		}

		/// <summary>
		/// Runs only when Dispose was never called, because Dispose(true) suppresses finalization.
		/// </summary>
		~GARRETRAServerTest()
		{
			this.Dispose( false );
		}

		#region Helper Functions

		/// <summary>
		/// Shared by all constructors; it resets every flag so a fresh instance starts unconnected,
		/// not successful and not canceled.
		/// </summary>
		private void InitializeVariables( ServerTestForm frmServerTest, string username, SecureString password )
		{
			// 4096 is only the starting capacity; the stream grows as the report is written.
			this.m_msStatus = new MemoryStream( 4096 ) ;
			this.m_statusReader = new StreamReader( this.m_msStatus, true ) ;
			this.m_statusWriter = new StreamWriter( this.m_msStatus ) ;
			this.m_objFactory = null ;
			this.m_garretraObject = null ;
			this.m_frmParent = frmServerTest ;
			this.m_isServerConnected = false ;
			this.m_isTestSuccessful = false ;
			this.m_cancelTest = false;
			this.m_username = username ;
			this.m_password = password;
		}

		/// <summary>
		/// Runs on a thread-pool thread started by TestServer; every exception is turned into
		/// report text and a form notification rather than rethrown.
		/// </summary>
		private void CreateConnection()
		{
            try
            {
                if(this.m_cancelTest)
                {
                return;
                }

                UpdateStatusText(Properties.Resources.IDS_STATUS_CONNECTING);
                IncrementProgressBar();

                // A user context, supplied only by the third constructor, selects the
                // service-based path; otherwise the object factory is used.
                if (this.m_userContext != null)
                {
                    CreateConnectionWithUserContext();
                }
                else
                {
                    CreateConnectionWithObjectFactoryMulti();
                }
			}
			catch(COMException ex)
			{
                // Writing the report is guarded separately so that a failure while logging still
                // lets ConnectionFailed notify the form.
                try
                {
                    LogConnectionFailed();
                    LogCOMException(ex);

                }
                catch (Exception inex)
                {
                    log.Debug(Properties.Resources.IDS_FUNC_DEBUG, inex);
                }
				ConnectionFailed(ex);
			}
			catch(BRATALIA.AuthenticationService.ClientUserContext.UserContextException userex)
			{
                try
                {
                    LogConnectionFailed();
                    LogException(userex);

                }
                catch (Exception inex)
                {
                    log.Debug(Properties.Resources.IDS_FUNC_DEBUG, inex);
                }
                ConnectionFailed(userex);
			}
			catch(Exception ex)
			{
                try
                {
                    LogConnectionFailed();
                    LogException(ex);

                }
                catch (Exception inex)
                {
                    log.Debug(Properties.Resources.IDS_FUNC_DEBUG, inex);
                }
                ConnectionFailed(ex);
			}

		}

		/// <summary>
		/// Leaves m_isServerConnected false and returns early on cancel; a null interface is logged
		/// as a failed connection.
		/// </summary>
		private void CreateConnectionWithUserContext()
		{
			if(this.m_garretraObject != null)
			{
				this.m_garretraObject = null ;
			}
			if(this.m_cancelTest)
			{
				return ;
			}
			IncrementProgressBar() ;

			// Blocks until the service answers; the returned connection is kept so it can be
			// disposed later.
			m_garretraConnection = BRATALIA.AuthenticationService.ConnectionFactory.ConnectionService.CreateObjectByUserContext(
				this.m_serverName,
				this.m_logicalName,
				this.m_userContext.GetUserContext());

			this.m_garretraObject = this.m_garretraConnection.Interface;

			// A cancel may arrive while CreateObjectByUserContext is still blocking. In that case
			// a Workspace is closed at once and any other object is left for CloseObjects.
			if(this.m_cancelTest)
			{
				// the connection has finished but the test was canceled
				// kill the created instance
				if(this.m_garretraObject != null)
				{
					if(this.m_garretraObject is Workspace)
					{
						((Workspace)this.m_garretraObject).Close() ;
					}
				}
				this.m_isServerConnected = false ;
				return ;
			}
			// A null interface with no exception counts as a failed connection, and the failure is
			// written to the report.
			if(this.m_garretraObject == null)
			{
				this.m_isServerConnected = false ;
                LogConnectionFailed();
				return ;
			}
			IncrementProgressBar() ;
			this.m_isServerConnected = true ;
			LogConnectionSuccessful() ;
			// Ends TestServer's wait at once; the completion callback would set the same event
			// again when this method returns.
			this.m_connectionComplete.Set() ;
		}

		/// <summary>
		/// Shares its cancel and null handling with CreateConnectionWithUserContext, but connects
		/// through the object factory using the stored user name and password.
		/// </summary>
		private void CreateConnectionWithObjectFactoryMulti()
		{
			if(this.m_objFactory == null)
			{
				ObjectManagerDelegate om = new ObjectManagerDelegate( this.CreateObjectManager );
				// delegate will call Set() on m_createObjectManagerComplete when it returns
				// stop waiting for it after 10 seconds
				om.BeginInvoke( null, null ) ;
				// If the factory is still not built after 10 seconds, the wait just times out; a
				// null m_objFactory then throws below, and the general catch in CreateConnection
				// reports it.
				m_createObjectManagerComplete.WaitOne( 10000, false ) ;
			}
			// A missing definition is looked up by logical name in the factory's ServerDefs.
			if(this.m_garretraServerDef == null && this.m_logicalName != null)
			{
				this.m_garretraServerDef = this.m_objFactory.ServerDefs.Item( this.m_logicalName );
			}

			if(this.m_garretraObject != null)
			{
				this.m_garretraObject = null ;
			}
			if(this.m_cancelTest)
			{
				return ;
			}

			IncrementProgressBar() ;

			// Every connection uses this same fixed object name.
			this.m_garretraObjectName = "test";
			this.m_objFactory.LogEnabled = true;
			// The factory call takes a plain string, so the SecureString password is converted
			// back for it.
			this.m_garretraObject = this.m_objFactory.CreateObjectByServer( this.m_garretraObjectName, true, this.m_garretraServerDef, this.m_username, AuthenticationService.SecureStringExtention.SecureStringExtention.ConvertToString(this.m_password) ) ;
			// Creating the object can block for a long time. A cancel that arrives meanwhile is
			// honoured here: a Workspace is closed at once and any other object is left for
			// CloseObjects.
			if(this.m_cancelTest)
			{
				// the connection has finished but the test was canceled
				// kill the created instance
				if(this.m_garretraObject != null)
				{
					if(this.m_garretraObject is Workspace)
					{
						((Workspace)this.m_garretraObject).Close() ;
					}
				}
				this.m_isServerConnected = false ;
				return ;
			}
			if(this.m_garretraObject == null)
			{
				this.m_isServerConnected = false ;
				LogConnectionFailed() ;
				return ;
			}
			IncrementProgressBar() ;
			this.m_isServerConnected = true ;
			LogConnectionSuccessful() ;
			this.m_connectionComplete.Set() ;
		}

		/// <summary>
		/// Runs on a thread-pool thread through ObjectManagerDelegate.BeginInvoke; the Set lets the
		/// waiting thread continue as soon as the factory exists.
		/// </summary>
		private void CreateObjectManager()
		{
			this.m_objFactory = new SelviFen.ObjectFactoryMulti2();
			this.m_createObjectManagerComplete.Set() ;
		}

		#endregion

		#region Logging Test Information

		private void LogConnectionSuccessful()
		{
			this.m_statusWriter.WriteLine( Properties.Resources.IDS_CONGRATULATIONS ) ;
			this.m_statusWriter.WriteLine( String.Empty ) ;
			LogServerDefinition() ;
		}

		/// <summary>
		/// Clears m_isServerConnected itself, so any caller, including the exception handlers,
		/// leaves the test marked as not connected.
		/// </summary>
		private void LogConnectionFailed()
		{
			this.m_isServerConnected = false ;
			this.m_statusWriter.WriteLine( Properties.Resources.IDS_CONNECTIONFAILED ) ;
			this.m_statusWriter.WriteLine( String.Empty ) ;
			if(m_garretraServerDef != null)
			{
				LogServerDefinition() ;
			}
			else
			{
				LogUserContextParameters() ;
			}
		}

		private void LogUserContextParameters()
		{
			if(m_logicalName != null && m_logicalName.Length > 0)
			{
				this.m_statusWriter.WriteLine( Properties.Resources.IDS_LOGICALNAME + this.m_logicalName ) ;
			}
			if(m_serverName != null && m_serverName.Length > 0)
			{
				this.m_statusWriter.WriteLine( Properties.Resources.IDS_SERVERNAME + this.m_serverName ) ;
			}
		}

		/// <summary>
		/// Writes the fields in a fixed order: machine name, ProgID, class id, then name,
		/// description, logical name, domain and ID, each only if it is not empty, followed by the
		/// protocol details and a blank line.
		/// </summary>
		private void LogServerDefinition()
		{
			if(this.m_garretraServerDef != null)
			{
				this.m_statusWriter.WriteLine( Properties.Resources.IDS_LOGSERVERDEFINITION ) ;
				LogMachineDNSName() ;
				this.m_statusWriter.WriteLine( Properties.Resources.IDS_PROGID + this.m_garretraServerDef.ProgID ) ;
				this.m_statusWriter.WriteLine( Properties.Resources.IDS_CLASSID + this.m_garretraServerDef.ClassIdentifier ) ;
				if(this.m_garretraServerDef.Name != null && this.m_garretraServerDef.Name.Length > 0)
				{
					this.m_statusWriter.WriteLine( Properties.Resources.IDS_SERVERNAME + this.m_garretraServerDef.Name ) ;
				}
				if(this.m_garretraServerDef.Description != null && this.m_garretraServerDef.Description.Length > 0)
				{
					this.m_statusWriter.WriteLine( Properties.Resources.IDS_DESCRIPTION + this.m_garretraServerDef.Description ) ;
				}
				LogLogicalName() ;
				if(this.m_garretraServerDef.DomainName != null && this.m_garretraServerDef.DomainName.Length > 0)
				{
					this.m_statusWriter.WriteLine( Properties.Resources.IDS_DOMAINNAME + this.m_garretraServerDef.DomainName ) ;
				}
				if(this.m_garretraServerDef.ID != null && this.m_garretraServerDef.ID.Length > 0)
				{
					this.m_statusWriter.WriteLine( Properties.Resources.IDS_ID + this.m_garretraServerDef.ID ) ;
				}
				// A protocol other than COM or bridge writes no protocol line at all.
				if(this.m_garretraServerDef.Protocol == SelviFen.Protocols.ProtocolCom)
				{
					this.m_statusWriter.WriteLine( Properties.Resources.IDS_PROTOCOL + Properties.Resources.IDS_PROTOCOL_COM ) ;
				}
				else if(this.m_garretraServerDef.Protocol == SelviFen.Protocols.ProtocolBridge)
				{
					this.LogProtocolBridge() ;
				}
				this.m_statusWriter.WriteLine( String.Empty ) ;
			}
		}

		/// <summary>
		/// The encryption label is written without a line ending, so the matched level completes
		/// that line; a level outside the three cases leaves the port line on the same line.
		/// </summary>
		private void LogProtocolBridge()
		{
			this.m_statusWriter.WriteLine( Properties.Resources.IDS_PROTOCOL + Properties.Resources.IDS_PROTOCOL_IOMBRIDGE ) ;
			this.m_statusWriter.Write( Properties.Resources.IDS_ENCRYPTIONLEVEL ) ;
			switch(this.m_garretraServerDef.BridgeEncryptionLevel)
			{
				case SelviFen.EncryptionLevels.EncryptNone:
					this.m_statusWriter.WriteLine( Properties.Resources.IDS_ENCRYPT_NONE ) ;
					break;
				case SelviFen.EncryptionLevels.EncryptUserAndPassword:
					this.m_statusWriter.WriteLine( Properties.Resources.IDS_ENCRYPT_CREDENTIALS ) ;
					break;
				case SelviFen.EncryptionLevels.EncryptAll:
					this.m_statusWriter.WriteLine( Properties.Resources.IDS_ENCRYPT_ALL ) ;
					break;
			}
			// The algorithm may arrive as a string or as an array, so both shapes are handled.
			if(this.m_garretraServerDef.BridgeEncryptionLevel != SelviFen.EncryptionLevels.EncryptNone)
			{
				if(this.m_garretraServerDef.BridgeEncryptionAlgorithm != null)
				{
					if(this.m_garretraServerDef.BridgeEncryptionAlgorithm is String)
					{
						String algorithm = ((string)this.m_garretraServerDef.BridgeEncryptionAlgorithm) ;
						if(algorithm.Length > 0)
						{
							this.m_statusWriter.WriteLine( Properties.Resources.IDS_ENCRYPTIONALGORITHM + algorithm ) ;
						}
					}
					else if(this.m_garretraServerDef.BridgeEncryptionAlgorithm is Array)
					{
						Array algorithms = (Array)this.m_garretraServerDef.BridgeEncryptionAlgorithm ;
						this.m_statusWriter.Write( Properties.Resources.IDS_ENCRYPTIONALGORITHM ) ;
						// For an array, the first entry shares the label's line and each later
						// entry gets its own line; an empty array leaves the label unterminated.
						foreach(string algorithm in algorithms)
						{
							this.m_statusWriter.WriteLine( algorithm ) ;
						}
					}
				}
			}
			this.m_statusWriter.WriteLine( Properties.Resources.IDS_PORT + this.m_garretraServerDef.Port.ToString( CultureInfo.CurrentCulture ) ) ;
			if(this.m_garretraServerDef.ServiceName != null && this.m_garretraServerDef.ServiceName.Length > 0)
			{
				this.m_statusWriter.WriteLine( Properties.Resources.IDS_SERVICENAME + this.m_garretraServerDef.ServiceName ) ; 
			}
		}

		/// <summary>
		/// Handles the same string-or-array shape as the encryption algorithm; an empty string
		/// writes nothing.
		/// </summary>
		private void LogLogicalName()
		{
			if(this.m_garretraServerDef.LogicalName != null)
			{
				if(this.m_garretraServerDef.LogicalName is String)
				{
					String logicalName = ((string)this.m_garretraServerDef.LogicalName) ;
					if(logicalName.Length > 0)
					{
						this.m_statusWriter.WriteLine( Properties.Resources.IDS_LOGICALNAME + logicalName ) ;
					}
				}
				else if(this.m_garretraServerDef.LogicalName is Array)
				{
					Array logicalNames = (Array)this.m_garretraServerDef.LogicalName ;
					this.m_statusWriter.Write( Properties.Resources.IDS_LOGICALNAME ) ;
					foreach (string name in logicalNames)
					{
						this.m_statusWriter.WriteLine( name ) ;
					}
				}
			}
		}

		/// <summary>
		/// A null or empty name falls back to Environment.MachineName, the local machine.
		/// </summary>
		private void LogMachineDNSName()
		{
			this.m_statusWriter.Write( Properties.Resources.IDS_MACHINEDNSNAME ) ;
			if(this.m_garretraServerDef.MachineDNSName == null)
			{
				this.m_statusWriter.WriteLine( Environment.MachineName ) ;
			}
			else if(this.m_garretraServerDef.MachineDNSName is String)
			{
				if(((string)this.m_garretraServerDef.MachineDNSName).Length > 0)
				{
					this.m_statusWriter.WriteLine( (string)this.m_garretraServerDef.MachineDNSName ) ;
				}
				else
				{
					this.m_statusWriter.WriteLine( Environment.MachineName ) ;
				}
			}
			else if(this.m_garretraServerDef.MachineDNSName is Array)
			{
				Array machineDNSName = (Array)this.m_garretraServerDef.MachineDNSName ;
				// Each entry of an array value gets its own line; the first follows the label.
				foreach(string name in machineDNSName)
				{
					this.m_statusWriter.WriteLine( name ) ;
				}
			}
		}

		/// <summary>
		/// Returns once m_connectionComplete is set or after a cancel is noticed, at most about 2
		/// seconds late; on cancel the background work may still be running and handles the flag
		/// itself.
		/// </summary>
		public virtual void TestServer()
		{
            CreateConnectionDelegate createConnection = this.CreateConnection;
            // The callback sets the event even when CreateConnection returned early or logged an
            // exception, so the loop never waits on a path that forgot to signal.
            createConnection.BeginInvoke( delegate( IAsyncResult ar ) { this.m_connectionComplete.Set() ; }, null ) ;
			// delegate will call Set() on m_connectionComplete when it returns
			while(!this.m_connectionComplete.WaitOne(2000, false))
			{
				if(this.m_cancelTest)
				{
					this.m_isServerConnected = false ;
					return ;
				}
			}
		}

		/// <summary>
		/// Only raises the flag; a blocking connect in progress finishes first, and its result is
		/// then discarded.
		/// </summary>
		public void CancelTest()
		{
			this.m_cancelTest = true ;
		}

		/// <summary>
		/// The flush is needed because StreamWriter buffers, and the seek rewinds so the whole
		/// report is read from the start.
		/// </summary>
		public string GetTestLog()
		{
			this.m_statusWriter.Flush() ;
			this.m_msStatus.Seek(0, SeekOrigin.Begin) ;
            string output = this.m_statusReader.ReadToEnd();
			// An empty report becomes the no-log message only when both the connected and
			// successful flags are true; otherwise the caller gets null.
			if(output.Length == 0)
			{
				if(this.m_isServerConnected && this.m_isTestSuccessful)
				{
					return Properties.Resources.IDS_NOLOG;
				}
				else
				{
					return null;
				}
			}
			return output;
		}

		/// <summary>
		/// Adds the COM error code on top of what LogException writes; the extended details from
		/// ParseExceptionMessage appear only when they differ from the plain message.
		/// </summary>
		protected void LogCOMException(COMException ex)
		{
			// log detailed exception message
			string exceptionDetails = StaticMethods.ParseExceptionMessage(ex) ;
			// if there's no extended error message in the registry, don't log a blank line
			if(!exceptionDetails.Equals(ex.Message))
			{
				m_statusWriter.WriteLine( String.Empty ) ;
				m_statusWriter.WriteLine( exceptionDetails ) ;
			}
			this.m_statusWriter.WriteLine( String.Empty ) ;
			this.m_statusWriter.WriteLine( Properties.Resources.IDS_COMEXCEPTION ) ;
			this.m_statusWriter.WriteLine( Properties.Resources.IDS_ERRORCODE + ex.ErrorCode.ToString() ) ;
			this.m_statusWriter.WriteLine( Properties.Resources.IDS_SOURCE + ex.Source ) ;
			this.m_statusWriter.WriteLine( Properties.Resources.IDS_DESCRIPTION + ex.Message ) ;
			this.m_statusWriter.WriteLine( Properties.Resources.IDS_STACKTRACE ) ;
			this.m_statusWriter.WriteLine( ex.StackTrace ) ;
			this.m_statusWriter.WriteLine( String.Empty ) ;
		}

		/// <summary>
		/// Writes the source, message and stack trace under a general exception heading, preceded
		/// by the extended details when they add anything.
		/// </summary>
		protected void LogException(Exception ex)
		{
			string exceptionDetails = StaticMethods.ParseExceptionMessage(ex) ;
			if(!exceptionDetails.Equals(ex.Message))
			{
				m_statusWriter.WriteLine( String.Empty ) ;
				m_statusWriter.WriteLine( exceptionDetails ) ;
			}
			this.m_statusWriter.WriteLine( String.Empty ) ;
			this.m_statusWriter.WriteLine( Properties.Resources.IDS_EXCEPTION ) ;
			this.m_statusWriter.WriteLine( Properties.Resources.IDS_SOURCE + ex.Source ) ;
			this.m_statusWriter.WriteLine( Properties.Resources.IDS_DESCRIPTION + ex.Message ) ;
			this.m_statusWriter.WriteLine( Properties.Resources.IDS_STACKTRACE ) ;
			this.m_statusWriter.WriteLine( ex.StackTrace ) ;
			this.m_statusWriter.WriteLine( String.Empty ) ;
		}
		#endregion

		#region Update ServerTestForm
		/// <summary>
		/// Control.Invoke runs the form method synchronously on the form's UI thread, because
		/// callers here run on background threads; with no form it does nothing.
		/// </summary>
		protected void IncrementProgressBar()
		{
			if(this.m_frmParent != null)
			{
				this.m_frmParent.Invoke( new IncrementProgressBarDelegate( this.m_frmParent.IncrementProgressBar ) ) ;
			}
		}

		protected void UpdateStatusText( string status )
		{
			if(this.m_frmParent != null)
			{
				this.m_frmParent.Invoke( new UpdateStatusTextDelegate( this.m_frmParent.UpdateStatusText ), new object[]{ status } ) ;
			}
		}

		/// <summary>
		/// Disposes the connection only when a form is attached; without a form it remains until
		/// CloseObjects.
		/// </summary>
		protected void ConnectionFailed( Exception ex )
		{
			if(this.m_frmParent != null)
			{
				this.m_frmParent.Invoke( new OperationFailedDelegate( this.m_frmParent.ConnectionFailed ), new object[]{ ex } ) ;
				if(m_garretraConnection != null)
				{
					try
					{
						m_garretraConnection.Dispose();
						m_garretraConnection = null;
					}
					catch( Exception debugex )
					{
                        log.Debug(Properties.Resources.ERR_DEBUG, debugex);
					}
				}
			}
		}

		/// <summary>
		/// Like TestFailed below, it forwards to the form on its UI thread and does nothing when
		/// there is no form.
		/// </summary>
		protected void TestSuccessful()
		{
			if(this.m_frmParent != null)
			{
				this.m_frmParent.Invoke( new OperationSuccessfulDelegate( this.m_frmParent.TestSuccessful ) ) ;
			}
		}

		protected void TestFailed( Exception ex )
		{
			if(this.m_frmParent != null)
			{
				this.m_frmParent.Invoke( new OperationFailedDelegate( this.m_frmParent.TestFailed ), new object[]{ ex } ) ;
			}
		}

		#endregion

		#region Cleanup

        /// <summary>
        /// Releases the connection first, then the interface object, then the factory; each field
        /// is cleared in finally, so a failed release is not retried on a later call.
        /// </summary>
        private void CloseObjects()
        {
            if (m_garretraConnection != null)
            {
                try
                {
                    m_garretraConnection.Dispose();
                }
                catch (Exception ex)
                {
                    log.Debug(Properties.Resources.ERR_DEBUG, ex);
                }
                finally
                {
                    m_garretraConnection = null;
                }
            }

            // Loops until the runtime-callable wrapper's count reaches zero, dropping every
            // reference; a non-COM object makes ReleaseComObject throw, and that exception is
            // logged at debug level.
            if (m_garretraObject != null)
            {
                try
                {
                    while (Marshal.ReleaseComObject(m_garretraObject) > 0) ;
                }
                catch (Exception ex)
                {
                    log.Debug(Properties.Resources.ERR_DEBUG, ex);
                }
                finally
                {
                    m_garretraObject = null;
                }
            }

            if (m_objFactory != null)
            {
                try
                {
                    while (Marshal.ReleaseComObject(m_objFactory) > 0) ;
                }
                catch (Exception ex)
                {
                    log.Debug(Properties.Resources.ERR_DEBUG, ex);
                }
                finally
                {
                    m_objFactory = null;
                }
            }
        }

        /// <summary>
        /// Delegate.BeginInvoke, used with both delegates, works only on .NET Framework.
        /// </summary>
        private delegate void CreateConnectionDelegate() ;
        private delegate void ObjectManagerDelegate() ;

        #endregion

		#region IDisposable Members

		/// <summary>
		/// Guards against running the cleanup twice.
		/// </summary>
		private bool disposed = false;
		
		public void Dispose()
		{
			if(!this.disposed)
			{
				this.Dispose(true);
			}
		}

		/// <summary>
		/// disposing is true only from Dispose(); the finalizer passes false, so COM objects are
		/// not touched from the finalizer thread.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(!this.disposed)
			{
				if(disposing)
				{
					CloseObjects() ;
				}

				this.disposed = true;

				if(disposing)
				{
					GC.SuppressFinalize(this);
				}
			}
		}
		#endregion
	}
}
