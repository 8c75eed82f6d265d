/*
 * Performs the same check as its sibling test: after the inherited test runs, a set connection
 * flag leads to one progress-bar step and a success report, and an unset flag ends the method with
 * neither.
 */
using System;
using System.Security;

using BRATALIA.Itconfig.Library.Forms;
using BRATALIA.Itconfig.Library.Utilities;

using SelviFen;

namespace BRATALIA.Itconfig.Library.ServerTests;
internal class RenroZoServerTest : GARRETRA9ServerTest
{
  /// <summary>
  /// The error-level obsolete attribute turns any use of this string-password constructor into a
  /// compile error.
  /// </summary>
  [Obsolete(@"Use RenroZoServerTest(IServerDef,ServerTestForm,stringSecureString)instead", true)]
  public RenroZoServerTest(IServerDef serverDef, ServerTestForm frmServerTest, string username, string password) : base(serverDef, frmServerTest, username, password)
  {
  }

  public RenroZoServerTest(IServerDef serverDef, ServerTestForm frmServerTest, string username, SecureString password) : base(serverDef, frmServerTest, username, password)
  {
  }

  public RenroZoServerTest(UserContextUtility userContext, string logicalName, string serverName, ServerTestForm frmServerTest) : base(userContext, logicalName, serverName, frmServerTest)
  {
  }

  public override void TestServer()
  {
    base.TestServer();
    if (!m_isServerConnected)
    {
      return;
    }

    IncrementProgressBar();

    TestSuccessful();
  }
}
