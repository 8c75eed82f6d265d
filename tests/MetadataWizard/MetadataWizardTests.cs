/*
 * Tests the metadata pages of the main wizard. Each test fills the metadata control for localhost,
 * port 8561 and domain DefaultAuth, presses Finish and checks which files appear in the user and
 * all-users folders, which forms were shown, and that the saved profile loads back or resolves to
 * a user identity. The constructor opens the wizard and gives it a configuration whose all-users
 * path points under the test's folder. Dialogs closes message boxes and exception forms and
 * records their type names; the last test also has it fill in LoginForm. Dispose restores
 * XDG_CONFIG_HOME and deletes the whole temporary tree.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRATALIA.AuthenticationService.ClientUserContext;
using BRATALIA.AuthenticationService.SecureStringExtention;
using BRATALIA.Itconfig.Library.Utilities.Configuration;
using Xunit;
using static Tests.Wizard.WizardWindow;

namespace Tests.MetadataWizard
{
    /// <summary>The wizard's metadata pages save and clear the metadata profile, tested against the
    /// metadata stand-in (stubs/Servers/MetadataStore.xml); a missing or refused login opens LoginForm. The user's
    /// folder is XDG_CONFIG_HOME's (Mono reads it on each call); Mono's all-users folder is fixed, so the tests set
    /// the configuration's all-users path to a temporary folder.</summary>
    public class MetadataWizardTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test instance, holding both the "user" and the "all" trees.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "itconfig-tests", Guid.NewGuid().ToString("N"));
        private readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string userDir;
        private readonly string allDir;
        private readonly Dialogs dialogs = new Dialogs();
        private readonly Form wizard;

        public MetadataWizardTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(dir, "user"));
            // FullName is absolute, as Directory.GetFiles returns its paths, so the path
            // comparison in the clear test matches.
            userDir = Directory.CreateDirectory(Path.Combine(dir, "user", "GARRETRA", "MetadataServer")).FullName;
            allDir = Directory.CreateDirectory(Path.Combine(dir, "all", "GARRETRA", "MetadataServer")).FullName;
            wizard = (Form)Activator.CreateInstance(Library.GetType("BRATALIA.Itconfig.Library.Forms.ITConfigWizardForm", true), true);
            Tests.Wizard.WizardWindow.ShowLoaded(wizard);
            // After the main page's activation, which drops the wizard's configurations.
            wizard.GetType().GetProperty("CurrentMetadataConfiguration").SetValue(wizard, Redirected(new MetadataConfiguration()), null);
        }

        public void Dispose()
        {
            // The recursive delete at the end removes every file saved during the test.
            wizard.Dispose();
            dialogs.Dispose();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
            Directory.Delete(dir, true);
        }

        /// <summary>The configuration with its all-users folder moved under the test's folder.</summary>
        private MetadataConfiguration Redirected(MetadataConfiguration config)
        {
            // The field is private to BaseConfiguration. Only the CommonApplicationData prefix is
            // replaced, and the rest of the path is left as it was.
            FieldInfo allUsersPath = typeof(BaseConfiguration).GetField("m_strAllUsersPath", BindingFlags.Instance | BindingFlags.NonPublic);
            string common = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            allUsersPath.SetValue(config, ((string)allUsersPath.GetValue(config)).Replace(common, Path.Combine(dir, "all")));
            return config;
        }

        private Control Page
        {
            get { return VisiblePage(wizard); }
        }

        private void Click(string button)
        {
            Tests.Wizard.WizardWindow.Click(wizard, button);
        }

        /// <summary>From the main page through the metadata user page's choice.</summary>
        private void GoTo(string choice)
        {
            Find<RadioButton>(Page, "m_radioMetadata").Checked = true;
            Click("m_nextButton");
            Find<RadioButton>(Page, choice).Checked = true;
            Click("m_nextButton");
        }

        /// <summary>Fills the metadata page for the stand-in's metadata server and presses Finish.</summary>
        private void SaveProfile(string scope, string user, string password, string saveLoginBox)
        {
            GoTo(scope);
            Fill(Find<MetadataConfigControl>(Page, "m_ctrlMetadataConfig"), user, password, saveLoginBox);
            Click("m_finishButton");
        }

        /// <summary>Fills the control for the stand-in's metadata server, ticking the given save-login box.</summary>
        private static void Fill(MetadataConfigControl control, string user, string password, string saveLoginBox)
        {
            // The same values that AssertProfile checks after loading.
            control.MachineName = "localhost";
            control.Port = 8561;
            control.AuthenticationDomain = "DefaultAuth";
            control.UserName = user;
            control.SecurePassword = password.ConvertToSecureString();
            // Null ticks no box; the theory uses this to save a profile without its login.
            if (saveLoginBox != null)
            {
                Find<CheckBox>(control, saveLoginBox).Checked = true;
            }
        }

        private static void AssertProfile(MetadataConfiguration loaded, string user)
        {
            Assert.Equal("localhost", loaded.MetadataServerDef.MachineDNSName);
            Assert.Equal(8561, loaded.MetadataServerDef.Port);
            Assert.Equal("DefaultAuth", loaded.MetadataServerDef.DomainName);
            Assert.Equal(user, loaded.MetadataLoginDef.LoginName);
        }

        [Fact]
        public void SavedForTheCurrentUserAndLoadedBack()
        {
            SaveProfile("m_radioCurrentUser", "demo", "Demo-Pw1", "m_cbCurrentUser");

            Assert.False(wizard.Visible);
            Assert.Equal(new[] { "MessageBoxForm" }, dialogs.Shown);
            // Sorted by name, so the order in which the files were written does not matter.
            Assert.Equal(new[] { "oms_serverinfo2.xml", "oms_userinfo2.xml" }, Directory.GetFiles(userDir).Select(Path.GetFileName).OrderBy(f => f));
            AssertProfile(new MetadataConfiguration(ConfigFile.CurrentUser), "demo");
            using (UserContext uc = new UserContext())
            {
                uc.GetRepository();
                // The identity has the form user@domain, built from the saved login and domain.
                Assert.Equal("demo@DefaultAuth", uc.ResolvedIdentity);
            }
        }

        [Fact]
        public void SavedForAllUsersAndLoadedBack()
        {
            SaveProfile("m_radioAllUsers", "demo", "Demo-Pw1", "m_cbAllUsers");

            Assert.False(wizard.Visible);
            // Saving for all users writes nothing into the current user's folder.
            Assert.Empty(Directory.GetFiles(userDir));
            // A fresh configuration has to be redirected again to read from allDir.
            MetadataConfiguration loaded = Redirected(new MetadataConfiguration());
            loaded.LoadSettings(ConfigFile.AllUsers);
            AssertProfile(loaded, "demo");
        }

        [Fact]
        public void TheControlOnItsOwnSavesForTheCurrentUser()
        {
            // The control is hosted on a plain form, with no wizard around it; SaveChanges on its
            // own saves for the current user.
            using (Form form = new Form())
            {
                MetadataConfigControl control = new MetadataConfigControl();
                form.Controls.Add(control);
                form.Show();
                Fill(control, "demo", "Demo-Pw1", "m_cbCurrentUser");

                Assert.True(control.SaveChanges());
            }
            AssertProfile(new MetadataConfiguration(ConfigFile.CurrentUser), "demo");
        }

        [Fact]
        public void AWrongPasswordFailsTheTestAndSavesNothing()
        {
            SaveProfile("m_radioCurrentUser", "demo", "wrong", "m_cbCurrentUser");

            // The failed connection keeps the wizard open on the info page, shows one exception
            // form and leaves both folders empty.
            Assert.True(wizard.Visible);
            Assert.Equal("MetadataInfoPage", Page.Name);
            Assert.Equal(new[] { "DisplayExceptionForm" }, dialogs.Shown);
            Assert.Empty(Directory.GetFiles(userDir));
            Assert.Empty(Directory.GetFiles(allDir));
        }

        [Fact]
        public void AnUnknownHostStopsTheSaveBeforeAnyConnection()
        {
            GoTo("m_radioCurrentUser");
            MetadataConfigControl control = Find<MetadataConfigControl>(Page, "m_ctrlMetadataConfig");
            TextBox host = Find<TextBox>(control, "m_txtMachineName");
            ErrorProvider hostError = (ErrorProvider)typeof(MetadataConfigControl)
                .GetField("m_machineNameErrorProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
            // Names under .invalid never resolve in DNS.
            control.MachineName = "no-such-host.invalid";
            control.ValidateChildren();
            // The host's error shows up only while messages are pumped, so this waits at most 200
            // × 50 ms = 10 s and stops as soon as the error is set.
            for (int i = 0; i < 200 && hostError.GetError(host).Length == 0; i++)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            Click("m_finishButton");

            Assert.NotEmpty(hostError.GetError(host));
            // Only a message box appeared, with no exception form, so no connection attempt
            // failed.
            Assert.Equal(new[] { "MessageBoxForm" }, dialogs.Shown);
            Assert.Equal("MetadataInfoPage", Page.Name);
            Assert.Empty(Directory.GetFiles(userDir));
        }

        [Fact]
        public void ClearDeletesExactlyTheChosenFiles()
        {
            // One server file for all users, and a server file and a user file for the current
            // user.
            foreach (string file in new[] { Path.Combine(allDir, "oms_serverinfo2.xml"), Path.Combine(userDir, "oms_serverinfo2.xml"), Path.Combine(userDir, "oms_userinfo2.xml") })
            {
                File.WriteAllText(file, "<Users/>");
            }
            GoTo("m_radioClearSettings");
            Find<CheckBox>(Page, "m_cbAllUsers").Checked = true;
            Find<CheckBox>(Page, "m_cbCurrentUser").Checked = true;
            Click("m_finishButton");

            Assert.False(wizard.Visible);
            Assert.Empty(Directory.GetFiles(allDir));
            // Clearing removed the all-users server file and the current user's user file, but not
            // the current user's server file.
            Assert.Equal(new[] { Path.Combine(userDir, "oms_serverinfo2.xml") }, Directory.GetFiles(userDir));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("m_cbCurrentUser")]
        public void WithoutASavedPasswordOrWithARefusedOneThePromptsLoginConnects(string saveLoginBox)
        {
            SaveProfile("m_radioCurrentUser", "demo", "Demo-Pw1", saveLoginBox);
            if (saveLoginBox != null)
            {
                // The saved text "Demo-Pw1" is replaced with "changed", so the stored login is the
                // refused case.
                File.WriteAllText(Path.Combine(userDir, "oms_userinfo2.xml"), File.ReadAllText(Path.Combine(userDir, "oms_userinfo2.xml")).Replace("Demo-Pw1", "changed"));
            }
            dialogs.Answer("LoginForm", form =>
            {
                Find<TextBox>(form, "m_textUsername").Text = "demo";
                Find<TextBox>(form, "m_textPassword").Text = "Demo-Pw1";
                Find<Button>(form, "m_btnOK").PerformClick();
            });
            // Cleared so that only the forms shown by the utility below are counted.
            dialogs.Shown.Clear();

            using (IDisposable utility = (IDisposable)Activator.CreateInstance(Library.GetType("BRATALIA.Itconfig.Library.Utilities.UserContextUtility", true)))
            {
                // The server definition exists, and getting the context opens LoginForm exactly
                // once; its answer's credentials resolve to demo@DefaultAuth.
                Assert.True((bool)utility.GetType().GetMethod("ServerDefinitionsExist").Invoke(utility, null));
                Assert.Equal(new[] { "LoginForm" }, dialogs.Shown);
                object context = utility.GetType().GetMethod("GetUserContext").Invoke(utility, null);
                Assert.Equal("demo@DefaultAuth", context.GetType().GetProperty("ResolvedIdentity").GetValue(context, null));
            }
        }
    }
}
