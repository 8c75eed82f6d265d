/*
 * Tests logging in from the two XML config files and connecting to servers with the resulting
 * UserContext. Each test instance writes the config files into its own temporary folder, builds a
 * UserContext from them and, where a test passes one, gives it a Handler. The Handler records
 * every credential request and answers from a queue of logins, or with a wrong password once the
 * queue is empty. Every context that LogIn creates is recorded so that Dispose can release it
 * before removing the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BRATALIA.AuthenticationService.ClientUserContext;
using BRATALIA.AuthenticationService.ConnectionFactory;
using BRATALIA.AuthenticationService.SecureStringExtention;
using Xunit;
using UserLogin = BRATALIA.AuthenticationService.ClientUserContext.Login;

namespace Tests.Login
{
    /// <summary>UserContext (006) logs in from the metadata config files; ConnectionService (012) connects to
    /// the servers that the metadata stand-in's store (stubs/Servers/MetadataStore.xml) defines.</summary>
    public class LoginTests : IDisposable
    {
        /// <summary>
        /// The GUID makes the folder different for each test instance. All such folders sit under
        /// one shared parent, and Dispose deletes this one with its contents.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "itconfig-tests", Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This holds every UserContext that LogIn makes, including one whose login threw, so that
        /// Dispose releases each of them.
        /// </summary>
        private readonly List<IDisposable> contexts = new List<IDisposable>();

        public LoginTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The contexts are disposed first, and the recursive delete then removes both config
            // files and the folder last.
            contexts.ForEach(c => c.Dispose());
            Directory.Delete(dir, true);
        }

        /// <summary>A UserContext logged in from a metadata profile with this login.</summary>
        private UserContext LogIn(string userId, string password, IProvideCredentials handler = null)
        {
            // The file names are fixed, so calling LogIn twice in one test would overwrite the
            // first pair of files.
            MetadataProfile.Write(dir, userId, password, out string server, out string user);
            UserContext uc = new UserContext();
            // The context is recorded before SetConfigFiles runs, so it is still disposed when
            // that login throws.
            contexts.Add(uc);
            // The handler is set before SetConfigFiles because the login happens there. A null
            // handler leaves no one to ask for new credentials.
            uc.CredentialsHandler = handler;
            // The login happens inside this call. When the handler's retries are exhausted, the
            // tests expect it to throw UserContextException.
            uc.SetConfigFiles(server, user);
            return uc;
        }

        private sealed class Handler : IProvideCredentials
        {
            /// <summary>
            /// This gets one entry per call, in call order, and the tests compare both the count
            /// and the sequence.
            /// </summary>
            public readonly List<CredentialReason> Reasons = new List<CredentialReason>();
            /// <summary>
            /// While the queue holds logins they are handed out in order. Once it is empty, every
            /// call returns metaadmin with a wrong password in the requested domain, so each retry
            /// fails again.
            /// </summary>
            public Queue<UserLogin> Logins = new Queue<UserLogin>();

            public UserLogin GetCredentials(string machine, string domain, string serverType, CredentialReason reason, bool canSave, out bool save)
            {
                Reasons.Add(reason);
                // Setting save to false means the handler never asks for a login to be stored.
                save = false;
                return Logins.Count > 0 ? Logins.Dequeue() : new UserLogin("metaadmin", "wrong".ConvertToSecureString(), domain);
            }

            /// <summary>
            /// A value of 2 is what lets the wrong-password test expect exactly two Invalid
            /// requests before the exception.
            /// </summary>
            public int MaxRetries
            {
                get { return 2; }
            }
        }

        [Fact]
        public void LogsInFromTheConfigFilesAndResolvesTheIdentity()
        {
            UserContext uc = LogIn("metaadmin", "Meta-Pw1");

            // The identity is built as user@domain from the login in the user file and its
            // DefaultAuth domain.
            Assert.Equal("metaadmin@DefaultAuth", uc.ResolvedIdentity);
            Assert.Equal("DefaultAuth", uc.Domain);
            Assert.Equal("metaadmin", uc.MetadataConnection.GARRETRALogin);
            Assert.Equal("Connected.", uc.MetadataConnection.GetDescription()[0]);
        }

        [Fact]
        public void GetUserNameGivesTheNameOfTheLoginsPerson()
        {
            Assert.Equal("Metadata Administrator", LogIn("metaadmin", "Meta-Pw1").GetUserName());
        }

        [Fact]
        public void AWrongPasswordAsksTheHandlerUpToMaxRetriesThenThrows()
        {
            Handler handler = new Handler();

            UserContextException e = Assert.Throws<UserContextException>(() => LogIn("metaadmin", "wrong", handler));

            // The handler is asked twice, which matches MaxRetries, and both calls give Invalid
            // because its queue stays empty.
            Assert.Equal(new[] { CredentialReason.Invalid, CredentialReason.Invalid }, handler.Reasons.ToArray());
            Assert.Equal(CredentialReason.Invalid, e.Reason);
            // The exception keeps the connection attempts. The first attempt went to the host
            // named in the server file.
            Assert.Equal("localhost", e.ConnectionInfo.GetConnectionAttempt(0).GARRETRAMachineDnsName);
        }

        [Fact]
        public void TheHandlersLoginConnectsAfterARefusal()
        {
            Handler handler = new Handler();
            // The first handler call returns this login, so a single retry is enough to succeed.
            handler.Logins.Enqueue(new UserLogin("demo", "Demo-Pw1".ConvertToSecureString(), "DefaultAuth"));

            UserContext uc = LogIn("demo", "wrong", handler);

            // The handler is asked only once because the queued login was accepted.
            Assert.Equal(new[] { CredentialReason.Invalid }, handler.Reasons.ToArray());
            Assert.Equal("demo@DefaultAuth", uc.ResolvedIdentity);
        }

        [Fact]
        public void GetLoginFindsTheCachedLoginAndTheServersLoginOfAnotherDomain()
        {
            UserContext uc = LogIn("metaadmin", "Meta-Pw1");

            // HostAuth does not appear in the user file, so this login is expected to come from
            // the server side.
            UserLogin host = uc.GetLogin("HostAuth");

            Assert.Equal("metaadmin", uc.GetLogin("DefaultAuth").UserID);
            Assert.Equal("hostadmin", host.UserID);
            Assert.True(host.SecurePassword.Compare("Host-Pw1"));
            Assert.Equal("HostAuth", host.Domain);
            // An unknown domain gives null rather than an exception.
            Assert.Null(uc.GetLogin("NoSuchAuth"));
        }

        [Fact]
        public void CreateObjectByUserContextConnectsWithTheLoginOfTheServersDomain()
        {
            UserContext uc = LogIn("metaadmin", "Meta-Pw1");

            // The logical name is resolved to a workspace server, which is then reached with the
            // stored login of that server's domain, HostAuth.
            using (Connection connection = ConnectionService.CreateObjectByUserContext("test", "GARRETRAApp - Logical Workspace Server", uc))
            {
                Assert.IsAssignableFrom<GARRETRA.IWorkspace>(connection.Interface);
                Assert.Equal("localhost", connection.Machine);
                Assert.Equal(8591, connection.Port);
                Assert.Equal("hostadmin", connection.LoginID);
                Assert.Equal(Connection.ConnectionType.Bridge, connection.Type);
            }
        }

        [Fact]
        public void AMetadataSignOnServerIsReachedWithAOneTimeLogin()
        {
            UserContext uc = LogIn("metaadmin", "Meta-Pw1");

            using (Connection connection = ConnectionService.CreateObjectByUserContext("test", "GARRETRAApp - Logical Stored Process Server", uc))
            {
                // Only the start of the login ID is checked: the user name followed by a fixed
                // prefix rather than the stored password.
                Assert.StartsWith("metaadmin@!*(", connection.LoginID);
                Assert.Equal(8601, connection.Port);
            }
        }

        [Fact]
        public void EachServerConnectionRefusedForItsLoginAsksTheHandlerAgain()
        {
            Handler handler = new Handler();
            UserContext uc = LogIn("metaadmin", "Meta-Pw1", handler);
            // This login replaces the HostAuth login with a wrong password, so the workspace
            // server refuses it.
            uc.AddLogin(new UserLogin("hostadmin", "wrong".ConvertToSecureString(), "HostAuth"));

            // A connection whose retries are exhausted gives null rather than an exception.
            Assert.Null(ConnectionService.CreateObjectByUserContext("test", "GARRETRAApp - Logical Workspace Server", uc));
            Assert.Null(ConnectionService.CreateObjectByUserContext("test", "GARRETRAApp - Logical Workspace Server", uc));

            // Four requests come from two calls times MaxRetries of 2, so each connection attempt
            // asks the handler afresh.
            Assert.Equal(4, handler.Reasons.Count);
        }

        [Fact]
        public void AnUnknownLogicalNameGivesNoConnection()
        {
            UserContext uc = LogIn("metaadmin", "Meta-Pw1");

            Assert.Null(ConnectionService.CreateObjectByUserContext("test", "No Such Logical Server", uc));
        }
    }
}
