/*
 * Runs a server test that adds no checks of its own beyond the inherited test. If the inherited
 * test leaves the connection flag set, it advances the progress bar one step and reports success;
 * otherwise it returns with neither call.
 */
using System;
using System.Security;

using BRATALIA.Itconfig.Library.Forms;
using BRATALIA.Itconfig.Library.Utilities;

using SelviFen;

namespace BRATALIA.Itconfig.Library.ServerTests;
/// <summary>Used to process test server operations on GARRETRA.TableServer</summary>
internal class RenbeNorTest : GARRETRA9ServerTest
{
  /// <summary>
  /// The obsolete attribute has its error flag set to true, so any call to this plain-string
  /// password overload fails to compile.
  /// </summary>
  [Obsolete(@"Use RenbeNorTest(IServerDef,ServerTestForm,string,SecureString) instead", true)]
  public RenbeNorTest(IServerDef serverDef, ServerTestForm frmServerTest, string username, string password) : base(serverDef, frmServerTest, username, password)
  {
  }

  public RenbeNorTest(IServerDef serverDef, ServerTestForm frmServerTest, string username, SecureString password) : base(serverDef, frmServerTest, username, password)
  {
  }

  public RenbeNorTest(UserContextUtility userContext, string logicalName, string serverName, ServerTestForm frmServerTest) : base(userContext, logicalName, serverName, frmServerTest)
  {
  }

  public override void TestServer()
  {
    // Must run first, because the connection flag checked next is read only after it.
    base.TestServer();

    if (!m_isServerConnected)
    {
      return;
    }

    IncrementProgressBar();

    TestSuccessful();
  }
}
