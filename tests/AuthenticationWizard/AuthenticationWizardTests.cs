/*
 * Drives the configuration wizard form end to end through reflection. Each test opens a fresh
 * wizard with Open, fills fields and ticks boxes on whatever page is visible, and clicks Finish.
 * It then checks the dialog shown, the form's state and the exact set of files under a temporary
 * root. Field, Find, Check and Page all read the visible page of the current wizard, so Open must
 * run first, and each lookup sees the page reached after the last click. xUnit builds a new
 * instance per test, so each test has its own root and its own XDG_CONFIG_HOME value, which
 * Dispose restores before deleting the root.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Tests.Wizard.WizardWindow;

namespace Tests.AuthenticationWizard
{
    /// <summary>MainPage -> AuthenticationUserPage -> AuthenticationInfoPage saves the profile, which the
    /// wizard loads back; AuthenticationClearSettingsPage deletes the chosen files. The per-user folder is a temporary
    /// XDG_CONFIG_HOME; the all-users folder (Mono's fixed /usr/share) is pointed at a temporary folder in the
    /// configuration that the wizard is given.</summary>
    public class AuthenticationWizardTests : IDisposable
    {
        /// <summary>
        /// Open creates this type through its non-public constructor and sets a private field on
        /// its base class, so both must stay reachable under these names.
        /// </summary>
        private static readonly Type ConfigType =
            Library.GetType("BRATALIA.Itconfig.Library.Utilities.Configuration.AuthenticationConfiguration", true);

        /// <summary>
        /// The trailing slash lets the same string build both the folders and the expected relative
        /// paths. Those paths use '/', so they match Files only where '/' is the directory
        /// separator.
        /// </summary>
        private const string Folder = "GARRETRA/AuthenticationService/";
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens. Both the "all" and "user" trees live
        /// under this root, which Dispose deletes recursively.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "authwizard-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured before the constructor overwrites it. When the variable was unset this is null,
        /// and passing null back in Dispose removes the variable again.
        /// </summary>
        private readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private Form wizard;

        public AuthenticationWizardTests()
        {
            // The start creates both folders (StaticMethods.CreateDefaultFolders).
            Directory.CreateDirectory(Path.Combine(root, "all", Folder));
            Directory.CreateDirectory(Path.Combine(root, "user", Folder));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "user"));
        }

        public void Dispose()
        {
            // wizard is null when a test fails before Open has created a form.
            if (wizard != null) wizard.Dispose();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Files sorts ordinally, so a multi-file expectation must list "all/…" before "user/…".
        /// The third row shows the split: the server info goes to the all-users folder while the
        /// login goes to the per-user userinfo.xml.
        /// </summary>
        [Theory]
        [InlineData("m_radioCurrentUser", "m_cbCurrentUser", "user/" + Folder + "serverinfo.xml")]
        [InlineData("m_radioAllUsers", "m_cbAllUsers", "all/" + Folder + "serverinfo.xml")]
        [InlineData("m_radioAllUsers", "m_cbCurrentUser", "all/" + Folder + "serverinfo.xml|user/" + Folder + "userinfo.xml")]
        public void SavedProfileIsLoadedBackByTheWizard(string scope, string saveLogin, string written)
        {
            Open(scope);
            Field("m_cmbUrl").Text = "http://auth.example.test:8080/AuthService/";
            Field("m_txtRepository").Text = "Foundation";
            Field("m_txtDomain").Text = "DefaultAuth";
            Field("m_txtUsername").Text = "alice";
            Field("m_txtPassword").Text = "Al1ce-pw";
            Check(saveLogin);
            // The click runs inside WhileShown, and its last argument reads the Text of the form
            // named MessageBoxForm. That text is the caption compared below.
            string caption = WhileShown("MessageBoxForm", () => Click("m_finishButton"), box => box.Text);

            Assert.Equal(Strings.GetString("IDS_SAVESUCCESSCAPTION"), caption);
            Assert.Equal(DialogResult.OK, wizard.DialogResult);
            // Files lists every file under both trees, so a file written to the wrong scope, or an
            // extra one, fails this equality.
            Assert.Equal(written.Split('|'), Files());

            // A new wizard and a new configuration object are built, so the values below can only
            // come from the saved files, not from the first form.
            wizard.Dispose();
            Open(scope);
            // Joining the five fields gives one assertion whose failure shows every value at once.
            // The password is expected back exactly as typed.
            Assert.Equal("http://auth.example.test:8080/AuthService/|Foundation|DefaultAuth|alice|Al1ce-pw",
                string.Join("|", new[] { "m_cmbUrl", "m_txtRepository", "m_txtDomain", "m_txtUsername", "m_txtPassword" }
                    .Select(name => Field(name).Text)));
            Assert.True(Find<CheckBox>(saveLogin).Checked);
        }

        [Fact]
        public void MalformedUriIsRefusedWithItsMessageAndNothingIsWritten()
        {
            Open("m_radioCurrentUser");
            Field("m_cmbUrl").Text = "auth service";
            Field("m_txtUsername").Text = "alice";
            Check("m_cbCurrentUser");
            // Here the label m_lblMessage of the error form is read instead of a caption.
            string message = WhileShown("DisplayExceptionForm", () => Click("m_finishButton"),
                form => form.Controls.Find("m_lblMessage", true).Single().Text);

            // The test builds the same Uri itself to get the runtime's exact UriFormatException
            // message, so it does not depend on that wording. Contains allows the label to hold
            // more text around it.
            Assert.Contains(Assert.Throws<UriFormatException>(() => new Uri("auth service")).Message, message);
            Assert.Equal("AuthenticationInfoPage", Page.Name);
            Assert.True(wizard.Visible);
            Assert.Empty(Files());
        }

        [Fact]
        public void ClearDeletesExactlyTheChosenFiles()
        {
            // All three files are written first. After ticking all-users and current-user, only
            // user/serverinfo.xml is expected to remain, which leaves it to m_cbCurrentServer,
            // kept unticked.
            foreach (string file in new[] { "all/" + Folder + "serverinfo.xml", "user/" + Folder + "serverinfo.xml", "user/" + Folder + "userinfo.xml" })
                File.WriteAllText(Path.Combine(root, file), "<Repository />");
            Open("m_radioClearSettings");
            Assert.Equal("AuthenticationClearSettingsPage", Page.Name);
            Assert.True(new[] { "m_cbAllUsers", "m_cbCurrentServer", "m_cbCurrentUser" }.All(box => Find<CheckBox>(box).Enabled));
            Check("m_cbAllUsers");
            Check("m_cbCurrentUser");
            Click("m_finishButton");

            Assert.Equal(new[] { "user/" + Folder + "serverinfo.xml" }, Files());
            Assert.False(wizard.Visible);
        }

        /// <summary>Opens the wizard, takes MainPage's authentication route, gives the wizard a configuration whose
        /// all-users folder is under the temporary folder, and goes on from AuthenticationUserPage with the scope.</summary>
        private void Open(string scope)
        {
            wizard = (Form)Activator.CreateInstance(Library.GetType("BRATALIA.Itconfig.Library.Forms.ITConfigWizardForm", true), true);
            Tests.Wizard.WizardWindow.ShowLoaded(wizard);
            Check("m_radioAuthentication");
            Click("m_nextButton");
            Assert.Equal("AuthenticationUserPage", Page.Name);

            object config = Activator.CreateInstance(ConfigType, true);
            // GetField on a derived type does not return private fields declared by its base
            // class, which is why the field is looked up on BaseType.
            ConfigType.BaseType.GetField("m_strAllUsersPath", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(config, Path.Combine(root, "all", Folder));
            // The null index argument is the form for a property that takes no index.
            wizard.GetType().GetProperty("CurrentAuthenticationConfiguration").SetValue(wizard, config, null);
            Check(scope);
            Click("m_nextButton");
        }

        private string[] Files()
        {
            // The length plus one drops the root and its trailing separator. Ordinal order keeps
            // the result independent of the current culture.
            return Directory.GetFiles(root, "*", SearchOption.AllDirectories)
                .Select(file => file.Substring(root.Length + 1)).OrderBy(file => file, StringComparer.Ordinal).ToArray();
        }

        private Control Page
        {
            // This is evaluated on every access, so after a Click it refers to the page that is
            // visible then.
            get { return VisiblePage(wizard); }
        }

        private T Find<T>(string name) where T : Control
        {
            // The search covers all descendants, and Single throws on zero or several matches, so
            // a renamed or duplicated control fails the test at once.
            return (T)Page.Controls.Find(name, true).Single();
        }

        private Control Field(string name)
        {
            return Find<Control>(name);
        }

        private void Check(string name)
        {
            Control box = Find<Control>(name);
            // Anything that is not a RadioButton is cast to CheckBox, so another control type
            // throws InvalidCastException. This only ever sets Checked to true.
            if (box is RadioButton) ((RadioButton)box).Checked = true; else ((CheckBox)box).Checked = true;
        }

        private void Click(string button)
        {
            Tests.Wizard.WizardWindow.Click(wizard, button);
        }
    }
}
