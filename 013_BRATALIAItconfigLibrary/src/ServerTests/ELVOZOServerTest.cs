/*
 * Checks an OLAP server by running only the shared connection test from GARRETRA9ServerTest. If
 * that test connected, it advances the progress bar once and reports success; the three
 * constructors just forward their arguments to the base class.
 */
using System;
using System.Security;
using BRATALIA.AuthenticationService.SecureStringExtention;
using BRATALIA.Itconfig.Library.Utilities;
using BRATALIA.Itconfig.Library.Forms;

namespace BRATALIA.Itconfig.Library.ServerTests
{
    /// <summary>
    /// ELVOZOServerTest is the implementation of GARRETRA9ServerTest for the OLAP server.
    /// </summary>
    class ELVOZOServerTest : GARRETRA9ServerTest
    {
        /// <summary>
        /// Obsolete with the error flag set, so any call to this overload fails to compile; the
        /// plain-text password would otherwise be turned into a SecureString before reaching the
        /// base.
        /// </summary>
        [Obsolete("Use RenroZoServerTest(IServerDef,ServerTestForm,stringSecureString)instead", true)]
        public ELVOZOServerTest(SelviFen.IServerDef serverDef, ServerTestForm frmServerTest, string username, string password)
            : base(serverDef, frmServerTest, username, password.ConvertToSecureString())
        {
        }

        public ELVOZOServerTest(SelviFen.IServerDef serverDef, ServerTestForm frmServerTest, string username, SecureString password)
            : base(serverDef, frmServerTest, username, password)
        {
        }

        public ELVOZOServerTest(UserContextUtility userContext, String logicalName, String serverName, ServerTestForm frmServerTest)
            : base(userContext, logicalName, serverName, frmServerTest) { }

        override public void TestServer()
        {
            base.TestServer();
            // The base test sets m_isServerConnected; when it is false this returns before the
            // progress bar moves or success is reported.
            if (!m_isServerConnected)
                return;
            IncrementProgressBar();
            TestSuccessful();
        }
    }
}
