using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRATALIA.AuthenticationService.SecureStringExtention;
using BRATALIA.Itconfig.Library.Utilities.Configuration;
using Tests.MetadataWizard;
using Xunit;
using static Tests.Wizard.WizardWindow;

namespace Tests.ServerTest
{
    /// <summary>HowTestPage's routes (manual; the default user context; chosen metadata files) lead through
    /// ServerTestForm to TestFinishedPage, testing the stand-in servers that stubs/Servers/MetadataStore.xml
    /// defines. The default metadata files are XDG_CONFIG_HOME's (Mono reads it on each call).</summary>
    public class ServerTestTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own fresh directory
        /// and profile files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "itconfig-tests", Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Kept so Dispose can restore it; when the variable was unset this is null, and setting
        /// null removes the variable again.
        /// </summary>
        private readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string serverFile;
        private readonly string userFile;
        private readonly Dialogs dialogs = new Dialogs();
        private readonly Form wizard;

        public ServerTestTests()
        {
            // Set before the wizard exists, so the default-context route finds the profile written
            // just below rather than the real user's.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            string metadataDir = Directory.CreateDirectory(Path.Combine(dir, "GARRETRA", "MetadataServer")).FullName;
            // The out paths are the same files that the chosen-files route types into its text
            // boxes.
            Tests.Login.MetadataProfile.Write(metadataDir, "metaadmin", "Meta-Pw1", out serverFile, out userFile);
            // The second argument lets Activator use a non-public constructor; the true passed to
            // GetType makes a missing type throw instead of yielding null.
            wizard = (Form)Activator.CreateInstance(Library.GetType("BRATALIA.Itconfig.Library.Forms.ITConfigWizardForm", true), true);
            Tests.Wizard.WizardWindow.ShowLoaded(wizard);
            // Choosing the test branch on the opening page and pressing Next leaves every test on
            // HowTestPage.
            Find<RadioButton>(Page, "m_radioTest").Checked = true;
            Click("m_nextButton");
        }

        public void Dispose()
        {
            // The recursive delete comes last and removes the profile files along with the
            // temporary directory.
            wizard.Dispose();
            dialogs.Dispose();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// This is evaluated on every access because each click can change the page; VisiblePage's
        /// Single throws when zero or several pages are visible.
        /// </summary>
        private Control Page
        {
            get { return VisiblePage(wizard); }
        }

        private void Click(string button)
        {
            Tests.Wizard.WizardWindow.Click(wizard, button);
        }

        private void Credentials(string user, string password)
        {
            Find<TextBox>(Page, "m_txtUsername").Text = user;
            Find<TextBox>(Page, "m_txtPassword").Text = password;
        }

        /// <summary>ManualTestPage: the server's type, host, bridge port and credentials.</summary>
        private void TestManually(string classId, int port, string user, string password)
        {
            Find<RadioButton>(Page, "m_radioManual").Checked = true;
            Click("m_nextButton");
            Assert.Equal("ManualTestPage", Page.Name);
            Find<ComboBox>(Page, "m_cmbServerType").SelectedValue = classId;
            Find<TextBox>(Page, "m_txtMachineName").Text = "localhost";
            Find<ComboBox>(Page, "m_cmbProtocol").SelectedValue = 2L;
            Find<TextBox>(Page, "m_txtPort").Text = port.ToString();
            Credentials(user, password);
            Click("m_nextButton");
        }

        /// <summary>LogicalHowTestPage's choice, then LogicalTestPage's logical server and credentials.</summary>
        private void TestLogically(string how, string logicalName, string user, string password)
        {
            Click("m_nextButton");
            Assert.Equal("LogicalHowTestPage", Page.Name);
            Find<RadioButton>(Page, how).Checked = true;
            Click("m_nextButton");
            Assert.Equal("LogicalTestPage", Page.Name);
            Find<ComboBox>(Page, "m_cmbLogicalName").SelectedItem = logicalName;
            Credentials(user, password);
            Click("m_nextButton");
        }

        /// <summary>The finished page shows the successful test's log; Back returns to HowTestPage.</summary>
        private string FinishedLog(params string[] expected)
        {
            Assert.Equal("TestFinishedPage", Page.Name);
            Assert.Equal(Strings.GetString("IDS_TEST_SUCCESSFUL"), Find<Label>(Page, "m_subtitleLabel").Text);
            string log = Find<RichTextBox>(Page, "m_rtbLog").Text;
            Assert.Contains(Strings.GetString("IDS_CONGRATULATIONS"), log);
            foreach (string text in expected)
            {
                Assert.Contains(text, log);
            }
            // The number of Back presses depends on the route taken, so the loop stops on the page
            // name rather than after a fixed count.
            while (Page.Name != "HowTestPage")
            {
                Click("m_backButton");
            }
            return log;
        }

        [Theory]
        [InlineData("0217E202-B560-11DB-AD91-001083FF6836", "GARRETRAMeta - Logical Metadata Server", 8561, "metaadmin", "Meta-Pw1", "IDS_SERVERINFO_INTRO", "")]
        [InlineData("440196D4-90F0-11D0-9F41-00A024BB830C", "GARRETRAApp - Logical Workspace Server", 8591, "hostadmin", "Host-Pw1", "IDS_EVENTS_TOTAL", "5")]
        [InlineData("15931E31-667F-11D5-8804-00C04F35AC8C", "GARRETRAApp - Logical Stored Process Server", 8601, "metaadmin", "Meta-Pw1", "IDS_SERVERINFO_INTRO", "")]
        [InlineData("F3F46472-1E31-11D5-87C2-00C04F38F9F6", "GARRETRAApp - Logical OLAP Server", 5451, "metaadmin", "Meta-Pw1", "IDS_SERVERINFO_INTRO", "")]
        [InlineData("6A829631-BE4A-4CFF-82F6-B378705DF34C", "Object Spawner - Logical Object Spawner", 8581, "hostadmin", "Host-Pw1", "IDS_SPAWNER_DEFINED", "")]
        [InlineData("e803e04b-aaf0-4c74-86a6-f7008aa702dc", "GARRETRAApp - Logical Table Server", 2171, "metaadmin", "Meta-Pw1", "IDS_SERVERINFO_INTRO", "")]
        public void EachRouteTestsTheServerAndShowsItsLog(string classId, string logicalName, int port, string user, string password, string key, string value)
        {
            // For example, the workspace server row expects the IDS_EVENTS_TOTAL text followed by
            // "5"; rows with an empty value expect only the resource text.
            string expected = Strings.GetString(key) + value;

            TestManually(classId, port, user, password);
            // The manual route must also log the host that TestManually typed in.
            string log = FinishedLog(expected, Strings.GetString("IDS_MACHINEDNSNAME") + "localhost");

            // FinishedLog has returned to HowTestPage, so the file route and its paths are set
            // there before TestLogically presses Next.
            Find<RadioButton>(Page, "m_radioSpecifyFiles").Checked = true;
            Find<TextBox>(Page, "m_txtServerFile").Text = serverFile;
            Find<TextBox>(Page, "m_txtUserFile").Text = userFile;
            TestLogically("m_radioUserContext", logicalName, user, password);
            FinishedLog(expected);

            // The third route adds the logical name to the log, which the earlier routes are not
            // asked to show.
            Find<RadioButton>(Page, "m_radioLogical").Checked = true;
            TestLogically("m_radioServerDefinition", logicalName, user, password);
            FinishedLog(expected, Strings.GetString("IDS_LOGICALNAME") + logicalName);
            // Across all three routes no modal dialog may have appeared.
            Assert.Empty(dialogs.Shown);
        }

        [Fact]
        public void BrowseFromAMalformedPathOpensTheFileDialog()
        {
            Find<RadioButton>(Page, "m_radioSpecifyFiles").Checked = true;
            foreach (string box in new[] { "System", "User" })
            {
                // A whitespace-only path is the malformed case; the ternary pairs "System" with
                // the server-file box, matching m_btnBrowseSystem.
                Find<TextBox>(Page, box == "System" ? "m_txtServerFile" : "m_txtUserFile").Text = "   ";
                // Both buttons share one dialog, which WhileShown closes (Cancel).
                Assert.True(WhileShown("DialogForm", Find<Button>(Page, "m_btnBrowse" + box).PerformClick, form => true));
            }
        }

        [Fact]
        public void CopyPutsTheDiagnosticsAndTheLogOnTheClipboard()
        {
            TestManually("440196D4-90F0-11D0-9F41-00A024BB830C", 8591, "hostadmin", "Host-Pw1");
            RichTextBox log = Find<RichTextBox>(Page, "m_rtbLog");
            // Clicks the first item of the log's context menu.
            log.ContextMenu.MenuItems[0].PerformClick();

            object diagnostics = Activator.CreateInstance(Library.GetType("BRATALIA.Itconfig.Library.Utilities.GARRETRAClientDiagnostics", true), true);
            // With diagnostics text D and log text L, the clipboard must hold D, two
            // Environment.NewLine sequences, then L.
            string expected = diagnostics.GetType().GetProperty("ClientDiagnostics").GetValue(diagnostics, null) + Environment.NewLine + Environment.NewLine + log.Text;
            Assert.Equal(expected, Clipboard.GetText());
        }

        [Fact]
        public void AFailedConnectionShowsTheErrorAndStaysOnThePage()
        {
            // With the wrong password the connection fails, so Next does not advance.
            TestManually("440196D4-90F0-11D0-9F41-00A024BB830C", 8591, "hostadmin", "wrong");

            Assert.Equal("ManualTestPage", Page.Name);
            // Exactly one dialog, the exception form, was shown, and the page is still the manual
            // one.
            Assert.Equal(new[] { "DisplayExceptionForm" }, dialogs.Shown);
        }

        /// <summary>Without a form (nothing else ends the wait), TestServer returns after a failed connection and the
        /// log reports the failure and its reason.</summary>
        [Theory]
        [InlineData("no-such-host.invalid", "Host-Pw1", "no-such-host.invalid is not known")]
        [InlineData("localhost", "wrong", "not valid for HostAuth")]
        public void AFailedConnectionEndsTheTestWithTheFailureLogged(string host, string password, string reason)
        {
            // The server definition is built directly, bypassing the wizard's pages.
            SelviFen.ServerDef serverDef = new SelviFen.ServerDef
            {
                MachineDNSName = host,
                Port = 8591,
                Protocol = SelviFen.Protocols.ProtocolBridge,
                ClassIdentifier = "440196D4-90F0-11D0-9F41-00A024BB830C",
            };
            Type testType = Library.GetType("BRATALIA.Itconfig.Library.ServerTests.GARRETRAWorkspaceServerTest", true);
            // The using block disposes the test object even when an assertion fails.
            using (IDisposable test = (IDisposable)Activator.CreateInstance(testType, serverDef, null, "hostadmin", password.ConvertToSecureString()))
            {
                // TestServer runs on a pool thread; if it is still running after 30 seconds, Wait
                // returns false and the assertion fails instead of hanging the run.
                Assert.True(Task.Run(() => testType.GetMethod("TestServer").Invoke(test, null)).Wait(TimeSpan.FromSeconds(30)));
                string log = (string)testType.GetMethod("GetTestLog").Invoke(test, null);
                // The log must begin with the connection-failed text and contain the row's reason,
                // for example the unknown host name or the HostAuth rejection.
                Assert.StartsWith(Strings.GetString("IDS_CONNECTIONFAILED"), log);
                Assert.Contains(reason, log);
            }
        }
    }
}
