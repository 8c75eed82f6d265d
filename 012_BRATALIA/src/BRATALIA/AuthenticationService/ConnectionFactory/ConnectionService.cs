/*
 * Connects to a server for a logical name by trying each of its server definitions in turn, using
 * credentials drawn from a UserContext, and wraps the first object that reaches a server in a
 * Connection. For each definition it adds locale and caller name/value pairs and picks a login by
 * the definition's authentication service. It then creates the object through the factory,
 * registers workspaces with an ObjectKeeper and reads the factory's creation log to find the
 * machine actually reached. COM failures are logged and either skipped or turned into
 * UserContextExceptions, and credential failures may prompt the handler and rerun the whole method
 * recursively.
 */
using log4net;
using BRATALIA.AuthenticationService.ClientUserContext;
using BRATALIA.Utilities;
using SelviFen;
using GARRETRA;
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Security;
using System.Threading;

namespace BRATALIA.AuthenticationService.ConnectionFactory
{
    /// <summary>
    /// This class defines a utility for making GARRETRA IOM connections.
    /// </summary>
    public sealed class ConnectionService
    {
        #region Static Methods

        /// <summary>
        /// Creates a connection object using a user context object. This method call is blocking.
        /// </summary>
        /// <param name="name">The user-defined name for the connection.</param>
        /// <param name="logicalName">The logical name in the metadata to which the connection will be made. 
        /// Diagnostic tests will run against this value.</param>
        /// <param name="userContext">The user environment that defines login and resource information.</param>
        /// <returns>A populated connection that contains the object created.</returns>
        
        public static Connection CreateObjectByUserContext(string name, string logicalName, UserContext userContext)
        {
            // Passes null for the name/value pairs, so at most the LOCALE pair is added to each
            // server definition.
            return CreateObjectByUserContext2(name, logicalName, null, userContext);
        }

        /// <summary>
        /// Blocking like the method above; nameValuePairs is a comma-separated string appended
        /// after the LOCALE pair. Returns null when no definition yields an established connection
        /// and nothing is thrown.
        /// </summary>
        public static Connection CreateObjectByUserContext2(string name, string logicalName, string nameValuePairs, UserContext userContext)
        {
            // Set once a creation log line shows a connection; the method returns as soon as it is
            // true, so it never carries over to a later definition.
            bool bConnectionEstablished = false;
            if (userContext == null) 
            {
                log.Error("Can not connect to a GARRETRA server with a null UserContext.");
                throw new ArgumentNullException("userContext"); 
            }
            if (logicalName == null) 
            { 
                log.Error("Can not connect to a GARRETRA server with a null logical name.");
                throw new ArgumentNullException("logicalName");
            }

            // Declared outside the try so the COMException handler can read the login last used
            // and shape its message from it.
            Login login = null;
            
            try
            {
                ObjectFactoryMulti2 factory = new ObjectFactoryMulti2();

                factory.LogEnabled = true;
                Repository repository = userContext.GetRepository();

                factory.SetRepository(repository.IOmi);
                IServerDefs servDefs = factory.ServerDefs;

                Array servNames;
                // Names come back as an untyped Array and are iterated as strings; an empty array
                // skips the loop and ends in the null return.
                servDefs.GetNamesByLogicalName(logicalName, out servNames);

                // These two counts decide when a non-credential failure is the last chance.
                // Definitions left with no login are not counted as attempted, so if any was
                // skipped, the final failure is only logged and the method returns null.
                int serverDefCount = servNames.Length;
                int attemptedServerDefs = 0;

                foreach (String dName in servNames)
                {
                    IServerDef serverDef = servDefs.Item(dName);
                    if (userContext.Locale != null) 
                    {
                       // Overwrites whatever the definition carried. With Locale "en_US" and pairs
                       // "A=1" the result is "LOCALE=en_US,A=1"; with no locale, the pairs alone
                       // replace it.
                       serverDef.ExtraNameValuePairs = "LOCALE=" + userContext.Locale; 
                    } 
                    if (nameValuePairs != null && nameValuePairs.Length > 0)
                    {
                        if (userContext.Locale != null)
                        {
                            serverDef.ExtraNameValuePairs = serverDef.ExtraNameValuePairs + "," + nameValuePairs;
                        }
                        else
                        {
                            serverDef.ExtraNameValuePairs = nameValuePairs;
                        }
                    }
                    #region if OMR
                    // The comparisons are exact and case-sensitive; any other value takes the
                    // standard branch.
                    if (serverDef.AuthenticationService.Equals("Metadata"))
                    {
                        // Null credentials here leave login null, so this definition is skipped
                        // without being counted.
                        login = userContext.GetOmrCredentials();
                        bCredsAreOTP = true;     // logins are never from getUserLogin or credentialsHandler if OMR
                    }
                    #endregion
                    #region if prompt
                    else if (serverDef.AuthenticationService.Equals("Prompt"))
                    {
                        bCredsAreOTP = false;
                        // A cached login for the domain is used as is; the handler is asked only
                        // when none is cached, and without a handler the method fails at once
                        // instead of trying later definitions.
                        login = userContext.GetCachedLogin(serverDef.DomainName);
                        if (login == null)
                        {
                            if (userContext.CredentialsHandler != null)
                            {
                                IProvideCredentials cHandler = userContext.CredentialsHandler;
                                bool change = false;
                                CredentialReason reason = CredentialReason.Missing;

                                // The reason passed is always Missing here, and the returned
                                // change flag is not read.
                                login = cHandler.GetCredentials((string)serverDef.MachineDNSName,
                                    serverDef.DomainName, logicalName, reason, false, out change);
                            }
                            else
                            {
                                throw new UserContextException(Messages.NO_PROMPT_CREDENTIALS);
                            }
                        }
                    } 
                    #endregion
                    #region if Standard
                    else
                    {
                        bCredsAreOTP = false;
                        login = userContext.GetLogin(serverDef.DomainName);
                        SecureString tmpPwd = new SecureString();
                        if (login != null) tmpPwd = login.SecurePassword;
                        // When the definition names a bridge security package and no password is
                        // known, the login is emptied rather than left null, so the handler below
                        // is not asked and the factory receives an empty user ID and password.
                        if (serverDef.BridgeSecurityPackage.Length != 0 && tmpPwd.Length == 0)
                        {
                            if (login == null)
                            {
                                login = new Login("", new SecureString(), ""); // 'NTLM' authentication must not get a prompt when login is null
                            }
                            else
                            {
                                login.UserID = "";
                                login.SecurePassword = new SecureString();
                            }
                        }
                        // Null here only when no login was found for the domain and the
                        // security-package case above did not apply.
                        if (login == null)
                        {
                            if (userContext.CredentialsHandler != null)
                            {
                                bool change = false;
                                IProvideCredentials cHandler = userContext.CredentialsHandler;
                                CredentialReason reason = CredentialReason.Missing;
                                login = cHandler.GetCredentials((string)serverDef.MachineDNSName,
                                    serverDef.DomainName, logicalName, reason, false, out change);

                            }
                            else
                            {
                                // Throwing here, as in the Prompt branch, stops the search even if
                                // later definitions could supply their own credentials.
                                string msg = String.Format(Messages.NO_HOST_CREDENTIALS, serverDef.DomainName, logicalName);
                                log.Error(msg);
                                throw new UserContextException(msg);
                            }
                        }
                    } 
                    #endregion

                    // A handler may return null, in which case this definition is skipped and not
                    // counted.
                    if (login != null)
                    {
                        try
                        {
                            attemptedServerDefs++;
                            object createdObj;
                            
                            // The secure password is turned into a plain string for the factory
                            // call.
                            createdObj = factory.CreateObjectByServer(name, true, serverDef, login.UserID,
                                SecureStringExtention.SecureStringExtention.ConvertToString(login.SecurePassword));
                            if (createdObj is IWorkspace)
                            {
                                SelviFen.ObjectKeeper oke;
                                oke = new SelviFen.ObjectKeeper();
                            
                                // Seeded with the thread ID, so every call from the same thread
                                // draws the same ID sequence; the loop keeps drawing until the
                                // keeper reports no object under the ID.
                                Random rand = new Random(Thread.CurrentThread.ManagedThreadId);
                                int id = rand.Next(Int32.MaxValue);

                                try
                                {
                                    while (oke.GetObjectByCreateID(id) != null)
                                    {
                                        id = rand.Next(Int32.MaxValue);
                                    }
                                }
                                catch (COMException com)
                                {
                                    // A COMException with this one error code ends the probe and
                                    // keeps the current ID; any other code propagates to the
                                    // handlers below.
                                    if (com.ErrorCode != unchecked((int)0x8004200A))
                                    {
                                        throw;
                                    }
                                }
                                // Registration here is what Connection.Dispose later undoes by
                                // removing the workspace from a keeper.
                                oke.AddObject(id, null, createdObj);
                            }
                            // Logins from the Metadata branch are kept out of the user context;
                            // all others are added after a successful create.
                            if (!bCredsAreOTP) userContext.AddLogin(login);
                            string creationLog = factory.GetCreationLog(true, false);
                            string createdAtMachine = String.Empty;

                            // Break leaves only the inner loop, so when several attempts match,
                            // the last one wins: "Redirected." on one attempt then "Connected." on
                            // a later one gives the later attempt's machine.
                            ConnectionAttemptCollection attempts = new ConnectionAttemptCollection(creationLog);
                            
                            foreach (ConnectionAttempt attempt in attempts)
                            {
                                string[] descriptionLines = attempt.GetDescription();
                                foreach (string descriptionLine in descriptionLines)
                                {
                                    if (descriptionLine.Equals("Connected.") || descriptionLine.Equals("Redirected."))
                                    {   // Note: removing ("Reused.") from the above check as we want to know which IO
                                        //  server we are curently connected TO, whether the connection is new OR
                                        //  reused
                                        createdAtMachine = attempt.GARRETRAMachineDnsName;
                                        bConnectionEstablished = true;
                                        break;
                                    }
                                }
                            }
                            // If no line matched, the loop moves on to the next definition.
                            if (bConnectionEstablished)
                            {
                                // The machine comes from the creation log rather than the
                                // definition, while port and protocol come from the definition.
                                return new Connection(createdObj, name, createdAtMachine, serverDef.Port, login.UserID, serverDef.Protocol);
                            }
                        }
                        catch (COMException comEx)
                        {
                            // Wraps the COM error so its credential reason and status can be
                            // inspected. A credential reason or the one listed status rethrows,
                            // and that lands in this method's outer COMException handler.
                            UserContextException ue = new UserContextException(comEx.Message, comEx, login);
                            if (ue.Reason != CredentialReason.None || 
                                ((IOMException) ue).Status == -2147219492)
                            {
                                throw comEx;
                            }
                            else
                            {
                               string t;

                                    if (((IOMException)ue).ConnectionInfo != null)
                                    {
                                        StringBuilder buffer = new StringBuilder();
                                        // Joins the description lines of the first connection
                                        // attempt with no separator, so lines "a" and "b" give
                                        // "ab".
                                        for (int i = 0; i < ((IOMException)ue).ConnectionInfo.GetConnectionAttempt(0).GetDescription().Length; i++)
                                        {
                                            buffer.Append(((IOMException)ue).ConnectionInfo.GetConnectionAttempt(0).GetDescription()[i]);
                                        }
                                        t = buffer.ToString();
                                    }
                                    else
                                    {
                                        t = ((IOMException)ue).Message;
                                    }

                                    log.Info(t);
                                    // Only the last counted attempt rethrows; earlier failures are
                                    // logged at Info and the loop tries the next definition.
                                    if (attemptedServerDefs == serverDefCount)
                                    {
                                        throw comEx;
                                    }
                            }
                        }
                    }
                }
            }
            catch (UserContextException) 
            { 
                // Exceptions raised for absent credentials pass through unchanged instead of
                // reaching the COM handling below.
                throw;
            }
            catch (COMException comEx)
            {
                string exceptionMsg = "";
                if (login != null)
                {
                    UserContextException ue = new UserContextException(comEx.Message, comEx, login);
                    switch (ue.Reason)
                    {
                        case CredentialReason.Missing:
                            // Missing credentials are described by which parts are empty: both,
                            // only the password, or otherwise the user ID.
                            if (SecureStringExtention.SecureStringExtention.Compare(login.SecurePassword, "") && login.UserID.Length == 0)
                            {
                                exceptionMsg = string.Format(CultureInfo.InvariantCulture, "Failed to make {0} connection due to missing UserID and Password.",
                                    logicalName);
                            }
                            else if (SecureStringExtention.SecureStringExtention.Compare(login.SecurePassword, ""))
                            {
                                exceptionMsg = string.Format(CultureInfo.InvariantCulture, "Failed to make {0} connection due to missing Password.",
                                    logicalName);
                            }
                            else
                            {
                                exceptionMsg = string.Format(CultureInfo.InvariantCulture, "Failed to make {0} connection due to missing UserID.",
                                    logicalName);
                            }
                            break;
                        case CredentialReason.Invalid:
                            exceptionMsg = string.Format(CultureInfo.InvariantCulture, "Failed to make {0} connection due to invalid UserID/Password for user {1}.",
                                logicalName, login.UserID);
                            break;
                        case CredentialReason.Expired:
                            exceptionMsg = string.Format(CultureInfo.InvariantCulture, "Failed to make {0} connection because password is expired for user {1}.",
                                logicalName, login.UserID);
                            break;
                        default:
                            // Any other reason, including None, uses the first attempt's joined
                            // description lines, or the exception message when no connection info
                            // is present.
                            if (((IOMException)ue).ConnectionInfo != null)
                            {
                                StringBuilder buffer = new StringBuilder();
                                for (int i = 0; i < ((IOMException)ue).ConnectionInfo.GetConnectionAttempt(0).GetDescription().Length; i++)
                                {
                                    buffer.Append(((IOMException)ue).ConnectionInfo.GetConnectionAttempt(0).GetDescription()[i]);
                                }
                                exceptionMsg = buffer.ToString();
                            }
                            else
                            {
                                exceptionMsg = ((IOMException)ue).Message;
                            }
                            break;
                    }
                    log.Error(exceptionMsg);
                    // Without a handler, or when the error carries no credential reason, the
                    // wrapped exception is thrown.
                    if (userContext.CredentialsHandler != null && ue.Reason != CredentialReason.None)
                    {
                        // credentialAttempts counts the retries in progress on this thread. Once
                        // MaxRetries is reached, the catch ends and the method returns null.
                        if (credentialAttempts < userContext.CredentialsHandler.MaxRetries)
                        {
                            bool change;
                            // Host and domain for the prompt come from the first attempt in the
                            // error's connection info, and the failure's reason is passed on.
                            login = userContext.CredentialsHandler.GetCredentials(((IOMException)ue).ConnectionInfo.GetConnectionAttempt(0).GARRETRAMachineDnsName, 
                                ((IOMException)ue).ConnectionInfo.GetConnectionAttempt(0).GARRETRADomain, logicalName, 
                                ue.Reason, false, out change);
                            // The new login is stored in the user context before the retry starts.
                            userContext.AddLogin(login);
                            // The retry passes the same extra name/value pairs.
                            credentialAttempts++;
                            try
                            {
                                // The retry starts again from the first server definition.
                                return ConnectionService.CreateObjectByUserContext2(name, logicalName, nameValuePairs, userContext);
                            }
                            finally
                            {
                                // Decremented in finally so the count returns to its earlier level
                                // whether the retry returns or throws; being thread-static, each
                                // thread counts only its own retries.
                                credentialAttempts--;
                            }
                        }
                    }
                    else
                    {
                        throw ue;
                    }
                }
                else
                {
                    // With no login chosen, no credential reason is examined and the error is
                    // always thrown after logging.
                    UserContextException ue = new UserContextException(comEx.Message, comEx);
                    if (((IOMException)ue).ConnectionInfo != null)
                    {
                        StringBuilder buffer = new StringBuilder();
                        for (int i = 0; i < ((IOMException)ue).ConnectionInfo.GetConnectionAttempt(0).GetDescription().Length; i++)
                        {
                            buffer.Append(((IOMException)ue).ConnectionInfo.GetConnectionAttempt(0).GetDescription()[i]);
                        }
                        exceptionMsg = buffer.ToString();
                    }
                    else
                    {
                        exceptionMsg = ((IOMException)ue).Message;
                    }
                    log.Error(exceptionMsg);
                    throw ue;
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // The message names the login of the user context's metadata connection.
                string localMsg = String.Format(Messages.OMR_USERID_MSG, userContext.MetadataConnection.GARRETRALogin);
                UserContextException ue = new UserContextException(ex.Message + "  " + localMsg, ex);
                log.Error(ex.Message);
                log.Error(string.Format("You are connected to the metadata server as '{0}'", userContext.MetadataConnection.GARRETRALogin));
                throw ue;
            }

            // Reached when there are no definitions, every definition was skipped or failed before
            // the last counted attempt, no creation log line showed a connection, or credential
            // retries ran out.
            return null;
        }
        #endregion

        #region Statics and Constructors
        static readonly private ILog log = LogManager.GetLogger(typeof(ConnectionService));

        /// <summary>
        /// Counts the credential retries in progress on the current thread.
        /// </summary>
        [ThreadStatic]
        static int credentialAttempts = 0;
        /// <summary>
        /// Set per definition inside the loop and read right after the create; it is true only
        /// after the Metadata branch. Being static, it is shared by all threads.
        /// </summary>
        static bool bCredsAreOTP = false;
        #endregion

        #region Constructor(s)
        /// <summary>
        /// Constructor for the class.
        /// </summary>
        private ConnectionService() { }
        #endregion
    }
}
