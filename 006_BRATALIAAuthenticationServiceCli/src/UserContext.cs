using System;
using System.Security;
using System.Runtime.InteropServices;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Xml;
using GARRETRACombridge;
using SelviFen;
using GARRETRAOMI;
using BRATALIA.Utilities;
using LoggingConfigurator;
using BRATALIA.AuthenticationService.SecureStringExtention;

namespace BRATALIA.AuthenticationService.ClientUserContext
{
    /// <summary>
    /// UserContext is a wrapper for the GARRETRA Object via its Repository.  It represents 
    /// a connection to the GARRETRA Metadata Server.
    /// </summary>
    /// <example>
    /// <code>
    ///    UserContext uc = new UserContext();
    ///    uc.SetConfigFiles("C:/OMR/OMS/sasmeta_oaccess.xml", "");
    ///    Login login = uc.GetLogin("DefaultAuth");
    /// </code>
    /// </example>
    public class UserContext : IDisposable
    {
        // the  user id associated with this UserContext, assigned after connecting to the metadata server
        private string userID;

        // List of Logins, assigned by the Java GUI
        private ArrayList loginList;

        // wraps OMR objects
        private Repository repository;

        // login for connecting to the metadata server
        private Login omrLogin;

        // host hame for the metadata server
        private string omrHost;

        // port for the metadata server
        private int omrPort;

        // object for implementing user credential prompt
        private IProvideCredentials credentialsHandler;

        // flag for prior call of Dispose
        private bool disposed = false;

        // method used to reestablish a connection set through SetRepository
        private ResetRepository reconnectMethod;

        // the object factory used to create metadata connections
        private ObjectFactoryMulti2 objectFactory;

        // the metadata server definition
        private IServerDef serverDef;

        // the connection attempt read from the creation log
        private ConnectionAttempt metadataConnection;

        // the UserContext that created this one for a one time use login
        private UserContext parent;

        // the userid this UserContext was created for by its parent
        private string myAlias;

        // number of times the credentials handler has been asked for credentials
        private int credentialAttempts;

        // flag for saving the metadata credentials returned by the credentials handler
        private bool bSaveMetadataCredentials;

        // the reason the last credentials were requested
        private CredentialReason exceptionReason;

        private string locale;

        // keeps reference to our objects that aren't public
        private Hashtable _objects = new Hashtable();

        // Create Logger for Class UserContext

        // BRATALIA.AuthenticationService.ClientUserContext.UserContext
        private static readonly log4net.ILog log4net_logger =
            log4net.LogManager.GetLogger("BRATALIA.AuthenticationService.ClientUserContext.UserContext");

        // BRATALIA.Metadata
        private static readonly log4net.ILog metadataLog =
                   log4net.LogManager.GetLogger("BRATALIA.Metadata");



        /// <summary>
        /// Constructor for the UserContext class, instantiates the object factory
        /// </summary>
        public UserContext()
        {
            // Logging is configured and the factory's log switched on before any connection.
            // MakeOMRConnection reads the factory's creation log after every connect.
            LoggingHelper.SetDefaultConfig();
            objectFactory = new ObjectFactoryMulti2();
            objectFactory.LogEnabled = true;
        }
        /// <summary>
        /// This constructor is for child contexts made by CreateNewOneTimeUseForChild. The parent
        /// is used for reconnecting, and the alias becomes userID after connecting.
        /// </summary>
        private UserContext(UserContext parentUserContext, string userid) : this()
        {
            parent = parentUserContext;
            myAlias = userid;
        }

        /// <summary>
        /// The finalizer releases nothing itself and only marks the context disposed. COM objects
        /// are released only by an explicit Dispose.
        /// </summary>
        ~UserContext()
        {
            Dispose(false);
        }

        /// <summary>
        /// Shutdown and release all resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Gets the ResolvedIdentity (userID@domain) after connecting to the metadata server.
        /// </summary>
        public String ResolvedIdentity
        {
            get
            {
                // Null means not connected. When connected, the value is "login" or
                // "login@domain".
                if (repository.Connected)
                {
                    return GetOmrUserId();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the Domain name (if its known)
        /// </summary>
        public String Domain
        {
            get
            {
                // The login's own domain is preferred. Otherwise the server definition is reloaded
                // from the factory, and the serverDef field is replaced.
                if (omrLogin != null && omrLogin.Domain != null && omrLogin.Domain.Length > 0)
                {
                    return omrLogin.Domain;
                }
                else // UserID may be fully qualified
                {
                    try
                    {
                        serverDef = objectFactory.GetOMRServerDef();
                        if (serverDef != null)
                        {
                            return serverDef.DomainName;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    catch (COMException ce)
                    {
                        // HandleCOMException may prompt and reconnect, but this getter still
                        // returns null after it.
                        HandleCOMException(ce);
                        return null;
                    }
                }
            }
        }

        // Create an error message to be written in the log file given a UserContextException (ce)
        private string CreateLogExceptionMessage(UserContextException loginEx)
        {
            String ErrMsg = "";

            switch (loginEx.Reason)
            {
                case CredentialReason.Missing:
                    // An empty password is detected by comparing with a new, empty SecureString.
                    // For the Missing, Invalid and Expired reasons, omrLogin must be non-null.
                    if (omrLogin.SecurePassword.Compare(new SecureString()) && omrLogin.UserID.Length == 0)
                    {
                        ErrMsg = string.Format(CultureInfo.InvariantCulture, "Failed to make OMR connection due to missing UserID and Password.");
                    }
                    else if (omrLogin.SecurePassword.Compare(new SecureString()))
                    {
                        ErrMsg = string.Format(CultureInfo.InvariantCulture, "Failed to make OMR connection due to missing Password.");
                    }
                    else
                    {
                        ErrMsg = string.Format(CultureInfo.InvariantCulture, "Failed to make OMR connection due to missing UserID.");
                    }
                    break;

                case CredentialReason.Invalid:
                    ErrMsg = string.Format(CultureInfo.InvariantCulture, "Failed to make OMR connection due to invalid UserID/Password for user {0}.", omrLogin.UserID);
                    break;

                case CredentialReason.Expired:
                    ErrMsg = string.Format(CultureInfo.InvariantCulture, "Failed to make OMR connection because password is expired for user {0}.", omrLogin.UserID);
                    break;

                default:
                    if (loginEx.ConnectionInfo != null)
                    {
                        StringBuilder newMessage = new StringBuilder();
                        // The message is the description lines of the first connection attempt
                        // joined without separators.
                        for (int i = 0; i < loginEx.ConnectionInfo.GetConnectionAttempt(0).GetDescription().Length; i++)
                        {
                            newMessage.Append(loginEx.ConnectionInfo.GetConnectionAttempt(0).GetDescription()[i]);
                        }
                        ErrMsg = newMessage.ToString();
                    }
                    else
                    {
                        ErrMsg = loginEx.Message;
                    }
                    break;
            }

            return ErrMsg;
        }

        /// <summary>
        /// Writes new password back to the metadata server when the old password expires.
        /// Only one login can be altered in a single transaction.
        /// The metadata server priviliges needed to perform this task are WriteMetadata and ReadPasswordMetadata.
        /// An error will be thrown if the metadata user does not have the ReadPasswordMetadata privilige.
        /// </summary>
        private void SaveOMRPassword()
        {
            // This runs in three steps: find the Id of the Login object with this UserID and
            // Domain, clear its password, then write the new one. The reply is then read back to
            // confirm the change.
            String metadataList;
            String loginId = "";
            int Flags = 8576;

            // UserID and Domain are placed into the search expression as they are.
            String tPath = "<XMLSelect search=\"*[@UserID= '" + omrLogin.UserID + "'][Domain/*[@Name='" + omrLogin.Domain + "']]\"/>";

            ((IOMI)repository.IOmi).GetMetadataObjects("", "Login", out metadataList, "GARRETRA", Flags, tPath);


            XmlTextReader metadataReader = new XmlTextReader(metadataList, XmlNodeType.Element, null);
            metadataReader.XmlResolver = null;
            while (metadataReader.Read())
            {
                if (metadataReader.NodeType == XmlNodeType.Element && metadataReader.Name.Equals(("Login")))
                {
                    // If several Login elements come back, the last Id read is used. If none come
                    // back, the Id stays empty.
                    loginId = metadataReader.GetAttribute("Id");
                }

            }
            metadataReader.Close();

            /*** clear the password ***/
            String newLogin = "<Login id=\"" + loginId + "\" Password=\"\"/>";
            Flags = 32768;
            ((IOMI)repository.IOmi).GetMetadata(newLogin, out metadataList, "GARRETRA", Flags, null);
            /*** this doesn't clear the computed password (SASMD_LOGIN.PASSWORD) ***/


            /*** now change to the new password ***/
            newLogin = "<Login id=\"" + loginId + "\" Password=\"" + SecurityElement.Escape(omrLogin.SecurePassword.ConvertToString()) + "\"/>";
            Flags = 268566528;
            ((IOMI)repository.IOmi).UpdateMetadata(newLogin, out metadataList, "GARRETRA", Flags, null);

            /*** check to see if it worked ***/
            metadataReader = new XmlTextReader(metadataList, XmlNodeType.Element, null);
            metadataReader.XmlResolver = null;
            while (metadataReader.Read())
            {
                if (metadataReader.NodeType == XmlNodeType.Element && metadataReader.Name.Equals(("Login")))
                {
                    // A mismatch is only logged. No exception reaches the caller.
                    if (metadataReader.GetAttribute("Password").ConvertToSecureString().Compare(omrLogin.SecurePassword))                
                        metadataLog.Info("Metadata password changed for user " + omrLogin.UserID + " in domain " + omrLogin.Domain);
                    else
                        metadataLog.Error("Unable to change metadata password for user " + omrLogin.UserID + " in domain " + omrLogin.Domain);
                }
            }
            metadataReader.Close();

        }

        // Remove the login from the loginList if the login is an autosaved create once use
        private void RemoveIfOtp(Login login)
        {
            // One-time logins are returned once and then dropped from the list.
            if (IsOtp(login))
            {
                loginList.Remove(login);
            }
        }

        // Checks to see if login is an autosaved create once use, returns true if it is, false if it isn't
        private bool IsOtp(Login login)
        {
            // A one-time login is recognised only by this suffix on its user id.
            if (login.UserID.EndsWith("@!*(generatedpassworddomain)*!"))
            {
                return true;
            }
            return false;
        }

        // Make the initial connection to the metadata server using the info from our config file(s)
        private void MakeOMRConnectionFromConfigFiles()
        {
            // Credentials are chosen in this order: the first entry of loginList, then the
            // configuration files. Only the configuration path uses the factory's default
            // connection. A login from the list is connected explicitly with its own user and
            // password.
            bool bUseDefaultConnection = true;

            serverDef = objectFactory.GetOMRServerDef();
            if (serverDef == null)
            {
                metadataLog.Error("Unable to make a connection to the metadata server possibly due to missing or bad OMR configuration file(s).");
                throw new UserContextException(Messages.NO_OMR_CONNECTION);
            }

            omrHost = (string)serverDef.MachineDNSName;
            omrPort = serverDef.Port;
            

            // First try the Login TO see if a new Login was dynamically retrieved by the Java GUI.
            if (loginList != null)
            {
                if (omrLogin == null)
                {
                    omrLogin = new Login();
                }
                // When loginList is non-null it must hold at least one entry here; indexing an
                // empty list throws.
                omrLogin = (Login)loginList[0];

                bUseDefaultConnection = false;

                // A one-time login taken from the list is removed now, so a later reconnect does
                // not present it again.
                RemoveIfOtp(omrLogin);
            }

            try
            {
                if (omrLogin == null)
                {
                    omrLogin = new Login();
                    // Now use what's in the configuration file(s)
                    LoginDef loginDef = objectFactory.GetOMRLoginDef();

                    // Stored user and password are used when there is no bridge security package
                    // or when the configuration supplies a password. Otherwise blank credentials
                    // are set so the security package authenticates the current user.
                    if (serverDef.BridgeSecurityPackage.Length == 0 || loginDef.Password.Length > 0)
                    {
                        omrLogin.UserID = loginDef.LoginName;
                        omrLogin.SecurePassword = loginDef.Password.ConvertToSecureString();
                        omrLogin.Domain = loginDef.DomainName;
                    }
                    else
                    {
                        omrLogin.UserID = "";
                        omrLogin.SecurePassword = new SecureString();
                    }

                }

                MakeOMRConnection(bUseDefaultConnection);

            }
            catch (COMException e)
            {
                // For this one error code, with a security package configured, the connection is
                // retried once with blank credentials.
                if (e.ErrorCode == unchecked((int)0x8004210B)) //-2147213045
                {
                    if(serverDef.BridgeSecurityPackage.Length != 0)
                    {
                        // Connection is failing because there is no credential in the OMR configuration file(s).  
                        // Configure the user info with empty credentials (not an empty, array, a blank, empty array.
                        omrLogin.UserID="";
                        omrLogin.SecurePassword = new SecureString();

                        MakeOMRConnection(bUseDefaultConnection);
                       

                    }
                    else
                    {
                        try
                        {
                            HandleCOMException(e);
                        }
                        catch (UserContextException ce)
                        {
                            // A UserContextException is rethrown only when there is no security
                            // package or the package itself is missing. In other cases it is
                            // dropped and the method carries on with omrLogin as it stands.
                            if (serverDef.BridgeSecurityPackage.Length == 0 || ce.Reason == CredentialReason.MissingBridgePackage)
                            {
                                throw ce;
                            }
                        }
                    }
                }
                else 
                {
                    // A UserContextException from the handler passes on, with or without a
                    // security package, so the method does not carry on as if connected.
                    HandleCOMException(e);
                }
            }
            // Only logins with a user id are cached. Blank integrated-authentication credentials
            // never enter loginList.
            if (omrLogin.UserID.Length > 0)
            {
                AddLogin(omrLogin);
            }

            // With a security package and an empty password, the real identity is read back from
            // the open connection.
            if (serverDef.BridgeSecurityPackage.Length != 0 && omrLogin.SecurePassword.Compare(""))
            {
                omrLogin.UserID = GetOmrUserId();
            }

            // A child created for another user keeps its alias as userID rather than the one-time
            // login name.
            if (myAlias != null)
            {
                userID = myAlias;
            }
            else
            {
                userID = omrLogin.UserID;
            }

        }

        // Find the userid associated with this session
        private string GetOmrUserId()
        {
            try
            {
                string userid;
                ICombridgeConnection myConnection = (ICombridgeConnection)repository.IOmi;

                // The user id is built as the login name plus "@domain" when a domain is present.
                // For example, "user1" and "DOM" give "user1@DOM", and an empty domain gives
                // "user1".
                userid = myConnection.LoginName;
                if (myConnection.DomainName.Length > 0)
                {
                    userid += "@" + myConnection.DomainName;
                }

                return userid;

            }
            catch (COMException e)
            {
                // COM failures are wrapped so callers only see UserContextException.
                throw new UserContextException(e.Message, e);
            }
        }

        /// <summary>
        /// Any COM or other failure is passed to the handlers below, which may prompt for
        /// credentials and call this method again with false.
        /// </summary>
        private void MakeOMRConnection(bool bUseDefaultConnection)
        {
            try
            {
                if (repository == null)
                {
                    repository = new Repository(this);
                }

                // The default connection is kept for the configuration-file path only. Credentials
                // supplied by a caller or by the prompt always get their own connection.
                if (bUseDefaultConnection)
                {
                    // Fix for the publication metadata server connection pool issue
                    //
                    // The first connection to the metadata server MUST be the default connection to make
                    // the metadata connection pool work correctly.  So do not make an explicit connection
                    // with the overload constructor object.CreateOMRConnection(serverDef, userId, password);
                    // the creation log associated with the connection shows NO CONNECTION POOL in operation.
                    // Instead, create queries and connections against the default connection

                    repository.SetIOmi(objectFactory.OMRInterface, true);
                }

                else
                {
                    // The password has to pass as a plain string to the factory.
                    repository.SetIOmi(objectFactory.CreateOMRConnection(serverDef,
                        omrLogin.UserID,
                        omrLogin.SecurePassword.ConvertToString()),
                        true);
                }

                // Do not remove this code.  The creation log is required to buidl Q to work correctly.
                string tempString = objectFactory.GetCreationLog(true, false);
                // Only the first child of the creation log becomes MetadataConnection. An empty
                // log leaves the previous value in place.
                XmlDocument newDoc = new XmlDocument();
                newDoc.LoadXml(tempString);
                XmlNode tNode = newDoc.DocumentElement;
                if (tNode.HasChildNodes)
                {
                    metadataConnection = new ConnectionAttempt(tNode.ChildNodes[0]);
                }
 
                metadataLog.Info(string.Format(CultureInfo.InvariantCulture, "User {0} connected to Metadata Server.", omrLogin.UserID));

            }
            catch (COMException ce)
            {
                HandleCOMException(ce);
            }
            catch (Exception e)
            {
                HandleException(e);
            }
            return;
        }

        /// <summary>
        /// Stores login information within the user context, which is necessary for
        /// connecting to the metadata server.  If null input, just create an empty login
        /// list if it doesn't exist already
        /// </summary>
        /// <param name="login"> the Login object with the login information</param>
        public void AddLogin(Login login)
        {
            if (login != null)
            {
                if (loginList == null)
                {
                    loginList = new ArrayList();
                }
                // Lookups scan from index 0 and take the first domain match, so the newest login
                // for a domain wins. With [user1@DefaultAuth], adding user2@DefaultAuth gives
                // [user2, user1], and GetLogin("DefaultAuth") returns user2. An Equals match is a
                // duplicate and adds nothing.
                foreach (Login loginEntry in loginList)
                {
                    if (loginEntry.Equals(login))
                    {
                        return;
                    }
                    else if (loginEntry.Domain.Equals(login.Domain))
                    {
                        log4net_logger.Info(string.Format(CultureInfo.InvariantCulture, "Login {0} for Domain {1} will never be used.  It has been superceded by Login {2}.", loginEntry.UserID, loginEntry.Domain, login.UserID));
                        // The scan stops at the first entry with the same domain, so entries
                        // further down are not compared, and the new login is inserted in front
                        // either way.
                        break;
                    }

                }

                loginList.Insert(0, login);
            }
        }

        // Return the login from the login list that matches the domain name provided, removing it from the list if it's a one time use login
        internal Login GetCachedLogin(string domain)
        {
            if (loginList != null)
            {
                foreach (Login loginEntry in loginList)
                {
                    if (loginEntry.Domain.Equals(domain))
                    {
                        // The return must come straight after the removal. Stepping the foreach on
                        // after removing from the ArrayList would throw InvalidOperationException.
                        RemoveIfOtp(loginEntry);
                        return loginEntry;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets login information for the specified authentication domain
        /// from the GARRETRA Metadata Server.
        /// </summary>
        /// <param name="domain">Name of the authentication domain for which to retrieve login information (e.g. DefaultAuth).</param>
        /// <returns>The login information, if it could be found, otherwise null.</returns>
        public Login GetLogin(string domain)
        {
            // Find the login by the domain in the list we have. Get rid of it if it's an otp login
            if (loginList != null)
            {
                foreach (Login loginEntry in loginList)
                {
                    if (loginEntry.Domain.Equals(domain))
                    {
                        // The return must come straight after the removal. Stepping the foreach on
                        // after removing from the ArrayList would throw InvalidOperationException.
                        RemoveIfOtp(loginEntry);
                        return loginEntry;
                    }
                }
            }

            // Get it from OMR
            try
            {
                // The cache is checked first. The server is queried only when no cached login has
                // the domain.
                if (!RepositoryConnected)
                {
                    GetRepository();
                }
                if (repository.IOmi != null)
                {
                    Array props;
                    // MaxListLen "1" limits the reply to one row. IncludeBlankPasswords "YES"
                    // means a login with an empty password is still returned.
                    Array args = new string[,]
                    {
                        {"MaxListLen", "1"}, 
                        {"IncludeBlankPasswords", "YES"}, 
                        {"PrimaryOnly", "NO"}, 
                        {"IdentityInfo", "NO"} };

                    ((ISecurity_1_1)repository.IOmi).GetLoginForAuthDomain("", domain, ref args, out props);

                    if (props.Length > 0)
                    {
                        // Each row of props holds the user id in column 0 and the password in
                        // column 1. With no row, null is returned.
                        Login l = new Login((string)props.GetValue(0, 0),
                                            ((string)props.GetValue(0, 1)).ConvertToSecureString(),
                                            domain);
                        return l;
                    }
                }
                return null;   // No login found
            } 
            catch (UserContextException ue)
            {
                throw ue;
            }
            catch (COMException e)
            {
                string ErrMessage = "";
                // For this error code, the connection is rebuilt and the whole lookup is repeated,
                // including the check of the login cache.
                if (e.ErrorCode == unchecked((int)0x80010108)) //-2147417848
                {
                    metadataLog.Info("Lost connection to the metadata server.  Attempting to reestablish connection.");
                    // What if MakeOMRConnectionFromConfigFiles throws a COM exception.  Userid has been lost.
                    if (GetNewMetadataConnection() != null)
                    {
                        return GetLogin(domain);
                    }
                    else
                    {
                        if (metadataLog.IsDebugEnabled)
                            metadataLog.Error("Unable to reestablish connection to the metadata server.", e);
                        else
                            metadataLog.Error("Unable to reestablish connection to the metadata server.");

                        throw new UserContextException(Messages.LOST_METADATA_CONNECTION, e);
                    }
                }
                else
                {
                    UserContextException ue = new UserContextException(e.Message, e);
                    if (ue.ConnectionInfo != null)
                    {
                        StringBuilder newMessage = new StringBuilder();
                        for (int i = 0; i < ue.ConnectionInfo.GetConnectionAttempt(0).GetDescription().Length; i++)
                        {
                            newMessage.Append(ue.ConnectionInfo.GetConnectionAttempt(0).GetDescription()[i]);
                        }
                        ErrMessage = newMessage.ToString();
                    }
                    else
                    {
                        ErrMessage = ue.Message;
                    }
                    if (metadataLog.IsDebugEnabled)
                        metadataLog.Error(ErrMessage, e);
                    else
                        metadataLog.Error(ErrMessage);
                    throw ue;
                }
            }
            catch (SystemException se)
            {
                if(se.GetType().ToString().Equals("System.InvalidCastException"))
                {
                    metadataLog.Info("Lost connection to the metadata server.  Attempting to reestablish connection.");
                    // What if MakeOMRConnectionFromConfigFiles throws a COM exception.  Userid has been lost.
                    if (GetNewMetadataConnection() != null)
                    {
                        return GetLogin(domain);
                    }
                    else
                    {
                        if (metadataLog.IsDebugEnabled)
                            metadataLog.Error("Unable to reestablish connection to metadata server.", se);
                        else
                            metadataLog.Error("Unable to reestablish connection to metadata server.");

                        throw new UserContextException(Messages.LOST_METADATA_CONNECTION, se);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the user name associated with this user context's metadata server user id.
        /// </summary>
        /// <returns>The user name associated with this user context's metadata user id.</returns>
        public string GetUserName()
        {
            try
            {
                if (!RepositoryConnected)
                {
                    GetRepository();
                }

                String id;
                String tempId = "LOGINID:" + userID;

                ((ISecurity)repository.IOmi).GetIdentity(tempId, out id);
                // "UNKNOWN:" means no identity is defined for this user, so null is returned after
                // a warning.
                if (id.Equals("UNKNOWN:"))
                {
                    metadataLog.Warn(String.Format("No login has been defined for user {0} in domain {1}", userID, omrLogin.Domain));

                    return null;
                }

                // "Person:<6-digit-hex-number>/<6-digit-hex-number>";
                String splitId = id.Substring(id.IndexOf("/") + 1);

                // "Person"
                String objectType = id.Substring(id.IndexOf(":") + 1, (id.IndexOf("/") - id.IndexOf(":") - 1));

                String metadata;
                // Only the Name attribute is requested. The first element of objectType in the
                // reply supplies the result.
                String tempPath = "<" + objectType + " id=\"" + splitId + "\" Name=\"\"/>";

                ((IOMI)repository.IOmi).GetMetadata(tempPath, out metadata, "GARRETRA", 0, "");

                XmlTextReader metadataReader =
                    new XmlTextReader(metadata, XmlNodeType.Element, null);
                metadataReader.XmlResolver = null;

                while (metadataReader.Read())
                {
                    if (metadataReader.NodeType == XmlNodeType.Element && metadataReader.Name.Equals((objectType)))
                    {
                        return metadataReader.GetAttribute("Name");
                    }
                }

                metadataReader.Close();
            }
            catch (UserContextException ue)
            {
                throw ue;
            }
            catch (COMException e)
            {
                string errMessage = "";
                if (e.ErrorCode == unchecked((int)0x80010108)) //-2147417848)
                {
                    metadataLog.Info("Lost connection to the metadata server.  Attempting to reestablish connection.");
                    // What if MakeOMRConnectionFromConfigFiles throws a COM exception.  Userid has been lost.
                    if (GetNewMetadataConnection() != null)
                    {
                        return GetUserName();
                    }
                    else
                    {
                        if (metadataLog.IsDebugEnabled)
                            metadataLog.Error("Unable to reestablish connection to metadata server.", e);
                        else
                            metadataLog.Error("Unable to reestablish connection to metadata server.");

                        throw new UserContextException(Messages.LOST_METADATA_CONNECTION, e);
                    }
                }
                else
                {
                    UserContextException ue = new UserContextException(e.Message, e);
                    if (ue.ConnectionInfo != null)
                    {
                        StringBuilder newMessage = new StringBuilder();
                        for (int i = 0; i < ue.ConnectionInfo.GetConnectionAttempt(0).GetDescription().Length; i++)
                        {
                            newMessage.Append(ue.ConnectionInfo.GetConnectionAttempt(0).GetDescription()[i]);
                        }
                        errMessage = newMessage.ToString();
                    }
                    else
                    {
                        errMessage = ue.Message;
                    }
                    if (metadataLog.IsDebugEnabled)
                        metadataLog.Error(errMessage, e);
                    else
                        metadataLog.Error(errMessage);
                    throw ue;
                }
            }
            catch (SystemException se)
            {
                if (se.GetType().ToString().Equals("System.InvalidCastException"))
                {
                    metadataLog.Info("Lost connection to the metadata server.  Attempting to reestablish connection.");
                    // What if MakeOMRConnectionFromConfigFiles throws a COM exception.  Userid has been lost.
                    if (GetNewMetadataConnection() != null)
                    {
                        return GetUserName();
                    }
                    else
                    {
                        if (metadataLog.IsDebugEnabled)
                            metadataLog.Error("Unable to reestablish connection to metadata server.", se);
                        else
                            metadataLog.Error("Unable to reestablish connection to metadata server.");

                        throw new UserContextException(Messages.LOST_METADATA_CONNECTION, se);
                    }
                }
            }

            return null;
        }

        // Keep this even if its not being used.
        /// <summary>
        /// Establishes a connection to the GARRETRA Metadata Server using XML OMR Configuration files
        /// </summary>
        /// <param name="serverFile">The absolute path of the file containing the host name and port of the metadata server</param>
        /// <param name="userFile">The absolute path of the file containing the metadata user name and password.
        /// The metadata user name and password in this file will override those specified in the ServerFile</param>
        public void SetConfigFiles(String serverFile, String userFile)
        {
            try
            {
                objectFactory.SetMetadataFile(serverFile, userFile, false);

                MakeOMRConnectionFromConfigFiles();

            }
            catch (COMException e)
            {
                // The configuration password (metadata user credentials) may have changed since the last login attempt.
                // Treat the configuration credentials as invalid which forces the user to provide credentials,
                // this also forces the old credentials to be overwritted in the XML configuration file(s)
                if (loginList == null)
                {
                    if (omrLogin == null)
                    {
                        omrLogin = new Login();
                    }
                    // Except for these three error codes, the credentials from the configuration
                    // files are loaded into omrLogin first, so the prompt and the error message
                    // refer to them.
                    if ((e.ErrorCode != unchecked((int)0x8004210A))  // -2147213046
                        && (e.ErrorCode != unchecked((int)0x80042106))  // -2147213050
                        && (e.ErrorCode != unchecked((int)0x80042103))) // -2147213053
                    {
                        try
                        {
                            LoginDef loginDef = objectFactory.GetOMRLoginDef();
                            omrLogin.UserID = loginDef.LoginName;
                            omrLogin.SecurePassword = loginDef.Password.ConvertToSecureString();
                            omrLogin.Domain = loginDef.DomainName;
                        }
                        catch (COMException ce)
                        {
                            HandleCOMException(ce);
                        }
                    }

                    HandleCOMException(e);
                }
                else
                {
                    MakeOMRConnectionFromConfigFiles();
                }
            }
            catch (UserContextException ue)
            {
                // Already handled, credential prompts included; handling it again would prompt anew.
                throw ue;
            }
            catch (Exception e)
            {
                HandleException(e);
            }

            return;

        }

        /// <summary>
        /// Establishes a connection to the GARRETRA Metadata Server using the connection description contained in 
        /// a GARRETRA URI and a service principal name.
        /// </summary>
        /// <param name="spn">Service principal name for the authentication provider must
        /// be non-null for Windows Integrated authentication</param>
        /// <param name="uri">A valid GARRETRA URI which includes host name, port, and id</param>
        public void SetOmrUri(string spn, Uri uri)
        {
            if (serverDef == null)
            {
                serverDef = new ServerDef();
            }
            // The principal name goes on the server definition, which the overload keeps. A null
            // login there selects Negotiate.
            serverDef.BridgeServicePrincipalName = spn;

            SetOmrUri(uri, null);
        }

        /// <summary>
        /// Establishes a connection to the GARRETRA Metadata Server using the connection description contained in 
        /// a GARRETRA URI and a set of user credentials.
        /// </summary>
        /// <param name="uri">A valid GARRETRA URI which includes a host name, port, and optionally a service principal name</param>
        /// <param name="login">The user credentials to connect with</param>
        public void SetOmrUri(System.Uri uri, Login login)
        {
            if (uri == null)
            {
                metadataLog.Error("Can not connect to a metadata server with a null URI.");
                throw new ArgumentNullException("uri");
            }
            if (repository == null)
            {
                repository = new Repository(this);
            }

            // Make sure its a GARRETRA URI, not an HTTP URI
            System.Uri myUri = new System.Uri(uri.ToString());
            if (!(myUri.Scheme.Equals("omi") || myUri.Scheme.Equals("garretra-oma")))
            {
                string errDescription = string.Format(Messages.INVALID_URI_SCHEME, uri.ToString());
                metadataLog.Error(string.Format("Invalid uri scheme: {0}.  The scheme should be either omi or garretra-oma.", uri.ToString()));
                throw new UserContextException(errDescription);
            }

            if (serverDef == null)
            {
                serverDef = new ServerDef();
            }

            if (omrLogin == null)
            {
                omrLogin = new Login();
            }

            //  We can only connect with credentials or windows integrated authentication.  Dont bother checking a null user.
            if (login != null)                
            {
                // omrLogin now refers to the caller's Login object, so later changes to
                // omrLogin.UserID also change the caller's object.
                omrLogin = login;
            }
            else
            {
                // With no login, Negotiate is used for integrated authentication. When a login is
                // given, the package is not reset, so a package set by an earlier call stays in
                // effect.
                serverDef.BridgeSecurityPackage = "Negotiate";
            }

            serverDef.Port = myUri.Port;
            serverDef.MachineDNSName = myUri.Host;
            serverDef.Protocol = Protocols.ProtocolBridge;
            serverDef.ClassIdentifier = "0217E202-B560-11DB-AD91-001083FF6836";

            try
            {
                // Make the connection but not using the default connection object.  Because we want no pooling
                // on the metadata server because we are using a credentials handler.
                MakeOMRConnection(false);

                if (omrLogin.UserID.Length > 0)
                {
                    AddLogin(omrLogin);
                }

                // Under Negotiate there is no user id beforehand, so it is read back from the
                // connection.
                if (serverDef.BridgeSecurityPackage.Equals("Negotiate"))
                {
                    omrLogin.UserID = GetOmrUserId();                    
                }

                userID = omrLogin.UserID;
            }
            catch (COMException ce)
            {
                // Display the log level informational, not high
                UserContextException uce = new UserContextException(ce.Message, ce, omrLogin);
                string ErrMsg = CreateLogExceptionMessage(uce);
                metadataLog.Warn(ErrMsg);
                // Get the IOMI object if this is the default connection, otherwise pooling is broken.
                GetRepository();
            }
            return;
        }

        /// <summary>
        /// Establishes a connection to the Remote GARRETRA Metadata Server with the specified host, 
        /// port, and user credentials.
        /// </summary>
        /// <param name="host">The host name of the metadata server</param>
        /// <param name="port">The port number of the metadata server (e.g 8561)</param>
        /// <param name="login">The login information to use when connecting to the
        /// metadata server</param>
        public void SetOmrCredentials(Login login, string host, int port)
        {

            if (repository == null)
            {
                repository = new Repository(this);
            }

            if (serverDef == null)
            {
                serverDef = new ServerDef();
            }

            serverDef.Port = port;
            serverDef.MachineDNSName = host;
            serverDef.Protocol = Protocols.ProtocolBridge;
            serverDef.ClassIdentifier = "0217E202-B560-11DB-AD91-001083FF6836";

            if (omrLogin == null)
            {
                omrLogin = new Login();
            }

            // If we don't have credentials, dont bother checking null userid
            if (login != null)
            {
                // The fields are copied into the existing omrLogin, so the caller's Login object
                // is not shared. SetOmrUri, by contrast, adopts the caller's object.
                omrLogin.UserID = login.UserID;
                omrLogin.SecurePassword = login.SecurePassword;
                omrLogin.Domain = login.Domain;
            }
            else
            {
                serverDef.BridgeSecurityPackage = "Negotiate";
            }

            // Host and port are kept so that one-time child contexts connect to the same server.
            omrHost = host;
            omrPort = port;

            try
            {
                // Make the connection but not using the default connection object.  Because we want no pooling
                // on the metadata server because we are using a credentials handler.
                MakeOMRConnection(false);
                // One-time logins are never cached, so they cannot be handed out again by
                // GetLogin.
                if (!IsOtp(omrLogin) && omrLogin.UserID.Length > 0)
                {
                    AddLogin(omrLogin);
                }

                if (serverDef.BridgeSecurityPackage.Equals("Negotiate"))
                {
                    omrLogin.UserID = GetOmrUserId();
                }

                if (myAlias != null)
                {
                    userID = myAlias;
                }
                else
                {
                    userID = omrLogin.UserID;
                }
            }
            catch (COMException ce)
            {
                // Display the log level informational, not high
                UserContextException uce = new UserContextException(ce.Message, ce, omrLogin);
                string ErrMsg = CreateLogExceptionMessage(uce);
                metadataLog.Warn(ErrMsg);
                // Get the IOMI object if this is the default connection, otherwise pooling is broken.
                GetRepository();
            }
            return;
        }



        /// <summary>
        /// Shutdown and release all resources.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // delete the objects created during this session
                    foreach (Object o in new ArrayList(this._objects.Values))
                    {
                        IDisposable dispose = o as IDisposable;
                        if (dispose != null)
                        {
                            dispose.Dispose();
                        }
                    }
                    _objects.Clear();

                    if (repository != null)
                    {
                        repository.Dispose();
                        repository = null;
                    }
                    // Release the C++ Object Factory object.
                    if (objectFactory != null)
                    {
                        if (Marshal.IsComObject(objectFactory))
                            while (Marshal.ReleaseComObject(objectFactory) > 0) ;
                        objectFactory = null;
                    }

                }
            }
            // disposed is set on both paths, so a later Dispose(true) after the finalizer has run
            // does nothing.
            disposed = true;
        }


        #region Properties (get/set access)

        /// <summary>
        /// Gets or sets the credentials handler.
        /// </summary>
        public IProvideCredentials CredentialsHandler
        {
            get
            {
                return credentialsHandler;
            }
            set
            {
                credentialsHandler = value;
            }
        }

        /// <summary>
        /// Get the metadata repository to work with.
        /// </summary>
        /// <return>Null if not previously connected to a metadata server,
        /// otherwise the most recent Repository object.</return>
        public Repository GetRepository()
        {
            try
            {
                if (repository == null)
                {
                    repository = new Repository(this);
                }

                // Connecting is lazy. An unconnected repository is connected from the
                // configuration files.
                if (!repository.Connected)
                {
                    MakeOMRConnectionFromConfigFiles();
                }
            }
            catch (COMException ce)
            {
                HandleCOMException(ce);
            }

            // Saving happens only when the credentials handler asked for it and the server policy
            // allows it. An expired password is first written to the server, then the credentials
            // are written to the local user file.
            if (bSaveMetadataCredentials && omrLogin != null)
            {
                if (PolicySavePassword)
                {
                    if (exceptionReason == CredentialReason.Expired)
                    {
                        SaveOMRPassword();
                    }
                    WriteOMRUserConfig();
                }
                else
                {
                    metadataLog.Warn("The metadata server Security Policy disallows writing credentials to disk.  Credentials were not saved.");
                }
            }
            return repository;
        }

        /// <summary>
        /// Make a new metadata connection if the one we are using has gone invalid or thrown a
        /// WORKSPACE is corrupt COMexception.
        /// </summary>
        /// <return>Null if failed to connect to a metadata server,
        /// otherwise the most recent Repository object.</return>
        public Repository GetNewMetadataConnection()
        {
            try
            {

                // A child context has no credentials of its own. The parent reconnects first, then
                // issues a fresh one-time login for the alias and reconnects this child in place
                // through SetOmrCredentials. The child's repository is returned.
                if (parent != null)   //Use myalias
                {
                    parent.GetNewMetadataConnection();
                    parent.CreateNewOneTimeUseForChild(myAlias, this);
                    return repository;
                }
                else if (!RepositoryConnected)
                {
                    return GetRepository();
                }
                else
                {
                    if (reconnectMethod != null)
                    {
                        // A false result from the callback drops the repository, so null is
                        // returned and callers treat the connection as lost.
                        if (!reconnectMethod(this))
                        {
                            repository = null;
                        }
                    }
                    else
                    {
                        // With no reconnect callback, the connection is rebuilt from the
                        // configuration files. If loginList is set, its first entry is used.
                        MakeOMRConnectionFromConfigFiles();
                    }
                    return repository;
                }

            }
            catch (COMException ce)
            {
                HandleCOMException(ce);
                return null;
            }
        }




        /// <summary>
        /// Sets the IOMI interface and login to use for getting metadata.
        /// </summary>
        /// <param name="iOmi">An IOMI interface that represents a connection to a
        /// metadata server, cannot be null</param>
        /// <param name="login">The login info for this metadata server, cannot be null</param>
        // Used by the Java GUI
        public void SetRepository(object iOmi, Login login, ResetRepository resetMethod)
        {
            // Both arguments are required. The interface is adopted as the connection, and login
            // becomes omrLogin without being checked against the server.
            if (iOmi == null)
            {
                log4net_logger.Error("Can not set a null IOMI interface on the Repository.");
                throw new ArgumentNullException("iOmi");
            }
            if (login == null)
            {
                log4net_logger.Error("Can not connect to a metadata server with a null Login.");
                throw new ArgumentNullException("login");
            }
            if (repository == null)
            {
                repository = new Repository(this);
            }

            repository.SetIOmi(iOmi, false);

            omrLogin = login;
            // Only the first reset method is kept. Later calls do not replace it.
            if (reconnectMethod == null)
            {
                reconnectMethod = resetMethod;
            }
        }

        /// <summary>
        /// Gets the metadata connection attempt which encapsulates the metadata server URI, host, port, userID, domain and package name.
        /// </summary>
        public ConnectionAttempt MetadataConnection
        {
            get
            {
                return metadataConnection;
            }
        }

        public string Locale
        {
            get
            {
                return locale;
            }
            set
            {
                locale = value;
            }
        }

        #endregion Properties

        #region public methods

        /// <summary>
        /// Asks the system to generate a new login for you.  The userID I get back
        /// is just the administrator you gave me, so just call it temporary.
        /// </summary>
        /// <returns>Valid login name and password.  Can be used to accesss metadata for as
        /// long as the object factory is kept open.  If Object Factory is closed, then these
        /// become invalid and any access using the credentials gives you "unrecognized user or password"</returns>
        public Login GetOmrCredentials()
        {
            try
            {
                if (!RepositoryConnected)
                {
                    GetRepository();
                }
                // Generate a pre/post session login id and password.  PW never expires
                ICombridgeConnection myConnection = (ICombridgeConnection)repository.IOmi;

                string tempUser, tempPw;

                // An empty user id requests a login for the current user. The result carries this
                // context's domain.
                myConnection.GetNewID("", out tempUser, out tempPw);

                Login l = new Login(tempUser, tempPw.ConvertToSecureString(), omrLogin.Domain);

                return l;
            }
            catch (UserContextException ue)
            {
                throw ue;
            }
            catch (COMException e)
            {
                string ErrMessage = "";
                if (e.ErrorCode == unchecked((int)0x80010108))//-2147417848)
                {
                    metadataLog.Info("Lost connection to the metadata server.  Attempting to reestablish connection.");
                    // What if MakeOMRConnectionFromConfigFiles throws a COM exception.  Userid has been lost.
                    if (GetNewMetadataConnection() != null)
                    {
                        return GetOmrCredentials();
                    }
                    else
                    {
                        if (metadataLog.IsDebugEnabled)
                            metadataLog.Error("Unable to reestablish connection to the metadata server.", e);
                        else
                            metadataLog.Error("Unable to reestablish connection to the metadata server.");

                        throw new UserContextException(Messages.LOST_METADATA_CONNECTION, e);
                    }
                }
                else
                {
                    UserContextException ue = new UserContextException(e.Message, e);
                    if (ue.ConnectionInfo != null)
                    {
                        StringBuilder newMessage = new StringBuilder();
                        for (int i = 0; i < ue.ConnectionInfo.GetConnectionAttempt(0).GetDescription().Length; i++)
                        {
                            newMessage.Append(ue.ConnectionInfo.GetConnectionAttempt(0).GetDescription()[i]);
                        }
                        ErrMessage = newMessage.ToString();
                    }
                    else
                    {
                        ErrMessage = ue.Message;
                    }
                    if (metadataLog.IsDebugEnabled)
                        metadataLog.Error(ErrMessage, e);
                    else
                        metadataLog.Error(ErrMessage);
                    throw ue;
                }
            }
            catch (SystemException se)
            {
                if (se.GetType().ToString().Equals("System.InvalidCastException"))
                {
                    metadataLog.Info("Lost connection to the metadata server.  Attempting to reestablish connection.");
                    // What if MakeOMRConnectionFromConfigFiles throws a COM exception.  Userid has been lost.
                    if (GetNewMetadataConnection() != null)
                    {
                        return GetOmrCredentials();
                    }
                    else
                    {
                        if (metadataLog.IsDebugEnabled)
                        metadataLog.Error("Unable to reestablish connection to metadata server.", se);
                        else
                        metadataLog.Error("Unable to reestablish connection to metadata server.");

                        throw new UserContextException(Messages.LOST_METADATA_CONNECTION, se);
                    }
                }
            }

            return null; 

        }

        /// <summary>
        /// Gets a new UserContext connected with one time use credentials for the given metadata user
        /// </summary>
        /// <returns>A UserContext connected with a one time use id and password for this user.</returns>
        public UserContext GetNewUserContextForUserID(string userid)
        {
            if (userid == null)
            {
                metadataLog.Error("Can not get a new UserContext for a null userid.");
                throw new ArgumentNullException("userid");
            }

            // Passing null for the child makes a new context, which is created and connected
            // before it is returned.
            return CreateNewOneTimeUseForChild(userid, null);

        }

        #endregion public methods

        #region private internal methods

        /// <summary>
        /// This has two modes. With uc null, a new child context is created for userid and
        /// returned. With uc given, that child is reconnected with a fresh one-time login and null
        /// is returned.
        /// </summary>
        private UserContext CreateNewOneTimeUseForChild(string userid, UserContext uc)
        {

            try
            {
                if (!RepositoryConnected)
                {
                    GetRepository();
                }
                // Generate a pre/post session login id and password.  PW never expires
                ICombridgeConnection myConnection = (ICombridgeConnection)repository.IOmi;

                string tempUser, tempPw;

                // The one-time login is issued for userid. The child gets this context's domain,
                // host and port.
                myConnection.GetNewID(userid, out tempUser, out tempPw);

                Login l = new Login(tempUser, tempPw.ConvertToSecureString(), omrLogin.Domain);

                if (uc == null)
                {
                    // The alias makes the child report userid as its user instead of the generated
                    // login name.
                    uc = new UserContext(this, userid);
                    uc.SetOmrCredentials(l, omrHost, omrPort);
                    return uc;
                }
                else
                {
                    uc.SetOmrCredentials(l, omrHost, omrPort);
                    return null; 
                }
            }
            catch (UserContextException ue)
            {
                throw ue;
            }
            catch (COMException e)
            {
                string ErrMessage = "";
                if (e.ErrorCode == unchecked((int)0x80010108)) //-2147417848)
                {
                    metadataLog.Info("Lost connection to the metadata server.  Attempting to reestablish connection.");
                    if (GetNewMetadataConnection() != null)
                    {
						return GetNewUserContextForUserID(userid);
                    }
                    else
                    {
                        if (metadataLog.IsDebugEnabled)
                            metadataLog.Error("Unable to reestablish connection to the metadata server.", e);
                        else
                            metadataLog.Error("Unable to reestablish connection to the metadata server.");

                        throw new UserContextException(Messages.LOST_METADATA_CONNECTION, e);
                    }
                }
                else
                {
                    UserContextException ue = new UserContextException(e.Message, e);
                    if (ue.ConnectionInfo != null)
                    {
                        StringBuilder newMessage = new StringBuilder();
                        for (int i = 0; i < ue.ConnectionInfo.GetConnectionAttempt(0).GetDescription().Length; i++)
                        {
                            newMessage.Append(ue.ConnectionInfo.GetConnectionAttempt(0).GetDescription()[i]);
                        }
                        ErrMessage = newMessage.ToString();
                    }
                    else
                    {
                        ErrMessage = ue.Message;
                    }
                    if (metadataLog.IsDebugEnabled)
                        metadataLog.Error(ErrMessage, e);
                    else
                        metadataLog.Error(ErrMessage);
                    throw ue;
                }
            }
            catch (SystemException se)
            {
                if (se.GetType().ToString().Equals("System.InvalidCastException"))
                {
                    metadataLog.Info("Lost connection to the metadata server.  Attempting to reestablish connection.");
                    // What if MakeOMRConnectionFromConfigFiles throws a COM exception.  Userid has been lost.
                    if (GetNewMetadataConnection() != null)
                    {
                        return GetNewUserContextForUserID(userid);
                    }
                    else
                    {
                        if (metadataLog.IsDebugEnabled)
                            metadataLog.Error("Unable to reestablish connection to metadata server.", se);
                        else
                            metadataLog.Error("Unable to reestablish connection to metadata server.");

                        throw new UserContextException(Messages.LOST_METADATA_CONNECTION, se);
                    }
                }
            }

            return null;           
        }

        // Writes new userinfo to the xml file c:/Documents and Settings/[UserName]/Application Data/GARRETRA/MetadataServer/oms_userinfo2.xml
        private void WriteOMRUserConfig()
        {
            try
            {
                LoginDef xmlUser = new LoginDef();
                xmlUser.DomainName = omrLogin.Domain;
                xmlUser.LoginName = omrLogin.UserID;
                xmlUser.Password = omrLogin.SecurePassword.ConvertToString();

                // The password is written as a plain string into the user file under the
                // ApplicationData folder.
                objectFactory.WriteConfigFile(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\GARRETRA\\MetadataServer\\oms_userinfo2.xml", null, xmlUser, RepositoryTypes.RepositoryNone);
            }
            catch (COMException ce)
            {
                // Only this error code becomes a UserContextException naming the folder. Other COM
                // errors from the write are swallowed.
                if (ce.ErrorCode == unchecked((int)0x80042107)) //-2147213049 MetOMABase::MetWriteConfigFile(96): Error Writing config file
                {
                    string errDescription = "Unable to write credentials to oms_userinfo2.xml.  The folder " + Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\GARRETRA\\MetadataServer does not exist.";
                    UserContextException uc = new UserContextException(errDescription, ce);

                    throw uc;
                }
            }
        }

        /// <summary>
        /// Dispose(true) clears this table.
        /// </summary>
        public Hashtable ObjectKeeper
        {
            get { return _objects; }
        }

        private void HandleCOMException(COMException e)
        {
            UserContextException uce = new UserContextException(e.Message, e, omrLogin);
            string ErrMsg = CreateLogExceptionMessage(uce);
            metadataLog.Error(ErrMsg, e);
            // With a credentials handler, a failure turns into a prompt and a new connection
            // attempt instead of an exception. A missing bridge package is always thrown, because
            // new credentials cannot help.
            if (CredentialsHandler != null && uce.Reason != CredentialReason.MissingBridgePackage)
            {
                HandleCredentialException(uce);
            }
            else
            {
                throw uce;
            }
        }
        private void HandleException(Exception e)
        {
            string ErrMessage = "";
            UserContextException uce = new UserContextException(e.Message, e, omrLogin);
            if (uce.ConnectionInfo != null)
            {
                StringBuilder newMessage = new StringBuilder();
                for (int i = 0; i < uce.ConnectionInfo.GetConnectionAttempt(0).GetDescription().Length; i++)
                {
                    newMessage.Append(uce.ConnectionInfo.GetConnectionAttempt(0).GetDescription()[i]);
                }
                ErrMessage = newMessage.ToString();
            }
            else
            {
                ErrMessage = uce.Message;
            }
            // The full exception is written only at debug level. Otherwise the message alone is
            // logged.
            if (metadataLog.IsDebugEnabled)
            {
                metadataLog.Error(ErrMessage, e);
            }
            else
            {
                metadataLog.Error(ErrMessage);
            }
            // With a credentials handler, a failure turns into a prompt and a new connection
            // attempt instead of an exception. A missing bridge package is always thrown, because
            // new credentials cannot help.
            if (CredentialsHandler != null && uce.Reason != CredentialReason.MissingBridgePackage)
            {
                HandleCredentialException(uce);
            }
            else
            {
                throw uce;
            }
        }

        private void HandleCredentialException(UserContextException exception)
        {
            // Retries are bounded by this counter. MakeOMRConnection(false) below reports its own
            // failure back through HandleCOMException or HandleException and so re-enters this
            // method. With MaxRetries = 3 the user is asked three times, and the fourth failure
            // resets the counter to 0 and throws.
            if (credentialAttempts < CredentialsHandler.MaxRetries)
            {
                // Try to get the domain the user was using when he/she connected, and 
                // use that for retrieving credentials. Otherwise, use the OMR_DOMAIN.
                string domain = "";
                // The domain the user last connected with is preferred. Otherwise the server
                // definition's domain is used, loaded from the factory if not yet known.
                if (omrLogin != null && omrLogin.Domain.Length > 0)
                {
                    domain = omrLogin.Domain;
                }
                if (domain.Length == 0)
                {
                    if (serverDef == null)
                    {
                        serverDef = objectFactory.GetOMRServerDef();
                    }
                    domain = serverDef.DomainName;
                }

                credentialAttempts++;
                bool persistUserid = true;
                // The reason is passed so the handler can tell the user why credentials are being
                // asked for again. The handler's choice to save them is kept in
                // bSaveMetadataCredentials for GetRepository.
                omrLogin = credentialsHandler.GetCredentials(omrHost, domain, "OMR", exception.Reason, persistUserid, out bSaveMetadataCredentials);
                exceptionReason = exception.Reason;

                // A null login from the handler ends the attempts, and the original exception is
                // thrown.
                if (omrLogin != null)
                {
                    // userID is updated before connecting, so it already names the new user if the
                    // connection fails again.
                    userID = omrLogin.UserID;
                    try
                    {
                        MakeOMRConnection(false);
                    }
                    catch(Exception ex)
                    {
                        throw ex;
                    }
                }
                else
                {
                    throw exception;
                }
            }
            else
            {
                credentialAttempts = 0;
                throw exception;
            }
        }

        private bool PolicySavePassword
        {
            get
            {
                // The result is false when not connected or when the policy is absent. Only the
                // value "1" allows saving. The key is requested in lower case and matched in upper
                // case in the reply.
                if (RepositoryConnected)
                {
                    Array props;
                    Array args = new string[,]
                    {
                            {"sassec_local_pw_save", ""}
                    };
                    ((ISecurity_1_1)repository.IOmi).GetInfo("EnterprisePolicies", "", ref args, out props);
                    // Each row of props is a name and value pair; column 0 is the policy name and
                    // column 1 its value.
                    for (int i = props.GetLowerBound(0); i <= props.GetUpperBound(0); i++)                   
                        if(((string)props.GetValue(i, 0)).Equals("SASSEC_LOCAL_PW_SAVE"))
                        {
                            if (((string)props.GetValue(i, 1)).Equals("1"))
                            {
                                return true;
                            }
                            return false;
                        
                        }
                    
                }
                return false;
            }
        }

        private bool RepositoryConnected
        {
            get
            {
                // A missing repository counts as not connected.
                if (repository == null)
                {
                    return false;
                }
                return repository.Connected;
            }
        }


        #endregion private methods
    }

}
