/*
 * Drives the logging pages of both wizards from end to end by setting their controls and pressing
 * buttons, then checks the config files they write and, in some tests, how log4net logs once
 * configured from those files. Each test instance moves the per-user folder by setting
 * XDG_CONFIG_HOME to a temporary folder, and replaces the fixed all-users folder with a symbolic
 * link to another temporary folder. A 50 ms timer answers every visible modal form and records its
 * caption and message in shown; a test can take over one kind of form through answer. Dispose
 * undoes the link, the variable and log4net's configuration. The helpers Type, Pick and Click move
 * the focus before acting, so the pages' validation runs when the focus leaves a field, as it does
 * for a user.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using LoggingConfigurator;
using Tests.Logging;
using Xunit;
using static Tests.Wizard.WizardWindow;

namespace Tests.LoggingWizard
{
    /// <summary>The logging pages of both wizards, driven through their controls and the wizard's buttons.</summary>
    public class LoggingWizardTests : IDisposable
    {
        /// <summary>
        /// Kept so that Dispose can restore the variable; it is null when the variable was unset,
        /// and setting null then removes it again.
        /// </summary>
        private readonly string oldXdg = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        /// <summary>
        /// Serves both as XDG_CONFIG_HOME and as the folder for the log files that the tests read
        /// back.
        /// </summary>
        private readonly string home = Log4netFiles.NewFolder();
        private readonly string userDir;
        private readonly string allUsersDir = Log4netFiles.NewFolder();
        /// <summary>
        /// The real all-users path under CommonApplicationData, which the constructor's script
        /// turns into a symbolic link to allUsersDir.
        /// </summary>
        private readonly string allUsersLink;
        /// <summary>
        /// A Windows Forms timer, so its ticks run on the test's thread, inside whatever modal
        /// message loop is open at the time.
        /// </summary>
        private readonly Timer answerer = new Timer { Interval = 50 };
        /// <summary>
        /// One entry per answered form: its caption, plus ": message" when it has a message label.
        /// Several tests compare the whole list, so an unexpected form fails them.
        /// </summary>
        private readonly List<string> shown = new List<string>();
        /// <summary>
        /// Returns true when it has dealt with the form itself. The default false leaves every form
        /// to the standard Yes or OK answer.
        /// </summary>
        private Func<Form, bool> answer = form => false;
        /// <summary>
        /// The form last opened by Open. Tests that reopen a wizard dispose of the previous one
        /// first; Dispose disposes of the last one.
        /// </summary>
        private Form wizard;

        public LoggingWizardTests()
        {
            // The per-user folder follows XDG_CONFIG_HOME, which Mono reads on each call.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            // The place where the code under test looks inside the config home. It is created now
            // so that tests can write config files before any wizard opens.
            userDir = Path.Combine(home, "GARRETRA", "WindowsClientLogging");
            Directory.CreateDirectory(userDir);
            // The all-users folder is Mono's fixed /usr/share/GARRETRA/WindowsClientLogging: for the test it
            // links to a temporary folder, a folder already there being moved aside until the end.
            allUsersLink = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "GARRETRA", "WindowsClientLogging");
            // sh receives the link path as $0 and the target as $1. A real directory already at
            // the link path is moved to "$0.aside", and -n together with -T makes ln replace an
            // existing link instead of creating a new link inside its target.
            Shell("mkdir -p \"$(dirname \"$0\")\"; if [ -d \"$0\" ] && [ ! -L \"$0\" ]; then mv \"$0\" \"$0.aside\"; fi; ln -sfnT \"$1\" \"$0\"",
                allUsersLink, allUsersDir);

            // Each modal form (message box, error, filters) is answered while the code that opened it waits.
            answerer.Tick += delegate
            {
                // The list is copied with ToList because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // The label is searched for recursively; forms without one record only their
                    // caption.
                    Control message = form.Controls.Find("m_lblMessage", true).FirstOrDefault();
                    shown.Add(form.Text + (message == null ? "" : ": " + message.Text));
                    if (!answer(form))
                        form.DialogResult = form.GetType().Name == "MessageBoxForm" ? DialogResult.Yes : DialogResult.OK;
                    form.Close();
                }
            };
            // Started in the constructor so that it is already ticking when a test opens the first
            // form.
            answerer.Start();
        }

        public void Dispose()
        {
            // Stopped first, so that no form opened during teardown is answered or recorded.
            answerer.Dispose();
            if (wizard != null) wizard.Dispose();
            // rm -f on a symbolic link removes only the link and leaves allUsersDir alone; the
            // folder moved aside, if any, then goes back to its place.
            Shell("rm -f \"$0\"; if [ -d \"$0.aside\" ]; then mv \"$0.aside\" \"$0\"; fi", allUsersLink);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldXdg);
            // Leaves log4net unconfigured, so a file appender set up by one test does not carry
            // over into the next.
            Log4netFiles.Reset();
        }

        [Fact]
        public void NewFileAppenderAndLoggerAreSavedAndConfigureLog4net()
        {
            string logFile = Path.Combine(home, "wizard.log");
            // Neither folder holds a config file yet, so the wizard has to start from its
            // defaults.
            Open("LoggingWizardForm");
            Assert.Equal("LoggingWizardMainPage", Page.Name);
            Click("m_nextButton");
            Find<RadioButton>(Page, "m_radioCurrentUser").Checked = true;
            Click("m_nextButton");
            // No file yet: the defaults are the only choice that goes on.
            Assert.True(Find<RadioButton>(Page, "m_radioLoadDefault").Checked);
            Click("m_nextButton");

            Assert.Equal("LoggingAppendersPage", Page.Name);
            Click("m_btnNew");
            Find<ComboBox>(Page, "m_cmbAppenderType").SelectedIndex = 1;
            // The fields of the chosen type appear on the page; this one has a file name field.
            Type("m_txtFilename", logFile);
            Type("m_txtLayout", "%level %logger %message%newline");
            // The defaults bring an EventLogAppender. Deleting it leaves only the new appender,
            // which the list shows as "appender".
            Pick("m_lstAppenders", "EventLogAppender");
            Click("m_btnDelete");
            Assert.Equal(new[] { "appender" }, Items(Find<ListBox>(Page, "m_lstAppenders")));
            Click("m_nextButton");

            Assert.Equal("LoggingLoggersPage", Page.Name);
            Click("m_btnNewLogger");
            Click("m_btnNewLogger");
            // Two New clicks give the names logger and logger2, shown next to root.
            Assert.Equal(new[] { "logger", "logger2", "root" }, Items(Find<ListBox>(Page, "m_lstLoggers")));
            Pick("m_lstLoggers", "logger");
            Click("m_btnDeleteLogger");
            // The all-users folder had no loggers.xml: it is written anew and its logger names are offered.
            Assert.Contains("BRATALIA.Itconfig", Find<ComboBox>(Page, "m_cmbName").Items.Cast<string>());
            Type("m_cmbName", "Tests.Wizard");
            // Moving the focus off the name box commits and validates the typed name before the
            // level is set.
            Find<ComboBox>(Page, "m_cmbLevel").Focus();
            Find<ComboBox>(Page, "m_cmbLevel").SelectedItem = "INFO";
            Pick("m_lstAvailable", "appender");
            Click("m_btnSelect");
            Click("m_finishButton");

            // Only the save-success box appeared, so no error was shown during Finish.
            Assert.Equal(new[] { Strings.GetString("IDS_SAVESUCCESSCAPTION") }, shown);
            Assert.Equal(DialogResult.OK, wizard.DialogResult);
            // log4net is cleared and configured again through the helper's default path, which,
            // with XDG_CONFIG_HOME set to home, is the user file just saved.
            Log4netFiles.Reset();
            LoggingHelper.SetDefaultConfig();
            LogManager.GetLogger("Tests.Wizard").Debug("hidden");
            LogManager.GetLogger("Tests.Wizard").Info("through the wizard's file");
            // The Debug call is below INFO and writes nothing. The Info line comes out as "%level
            // %logger %message", and Trim drops the trailing newline.
            Assert.Equal("INFO Tests.Wizard through the wizard's file", File.ReadAllText(logFile).Trim());
        }

        [Fact]
        public void RollingFileSizeAndFilterAreSavedAndReadBack()
        {
            // A current user file has to exist for OpenAppendersPage, which expects "edit current"
            // to be preselected.
            Log4netFiles.FileConfig(userDir, Path.Combine(home, "file.log"), "INFO", "%message");
            OpenAppendersPage();
            Click("m_btnNew");
            Find<ComboBox>(Page, "m_cmbAppenderType").SelectedIndex = 2;
            Type("m_txtFilename", Path.Combine(home, "rolling.log"));
            // A size past int's range is marked as wrong on the field; the page goes on.
            Type("m_txtRollSize", "99999999999");
            // Moving the focus off the size field triggers its validation.
            Find<ComboBox>(Page, "m_cmbRollSuffix").Focus();
            // The page's error provider is private, so it is read through reflection.
            var errors = (ErrorProvider)Page.GetType().GetField("m_errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Page);
            Assert.NotEqual("", errors.GetError(Find<TextBox>(Page, "m_txtRollSize")));
            Type("m_txtRollSize", "5");
            Find<ComboBox>(Page, "m_cmbRollSuffix").Focus();
            Find<ComboBox>(Page, "m_cmbRollSuffix").SelectedItem = "KB";
            Type("m_txtMaxSizeRollBackups", "3");
            // A level range filter, then a deny-all after it.
            answer = Filters(filters =>
            {
                Click(filters, "m_btnNew");
                Find<ComboBox>(filters, "m_cmbFilterType").SelectedIndex = 1;
                Find<ComboBox>(filters, "m_cmbMinimum").SelectedValue = "WARN";
                Find<ComboBox>(filters, "m_cmbMaximum").SelectedValue = "ERROR";
                Click(filters, "m_btnNew");
                // Index 3 adds the filter that the read-back lists as DenyAllFilter, after the
                // range filter made from index 1.
                Find<ComboBox>(filters, "m_cmbFilterType").SelectedIndex = 3;
                Click(filters, "m_btnOK");
            });
            Click("m_btnFilters");
            Click("m_nextButton");
            Click("m_finishButton");
            // Disposed before reopening, so that the second pass reads the values back from the
            // saved file.
            wizard.Dispose();

            OpenAppendersPage();
            Pick("m_lstAppenders", "appender");
            Assert.Equal(2, Find<ComboBox>(Page, "m_cmbAppenderType").SelectedIndex);
            Assert.Equal("5", Find<TextBox>(Page, "m_txtRollSize").Text);
            Assert.Equal("KB", Find<ComboBox>(Page, "m_cmbRollSuffix").SelectedItem);
            Assert.Equal("3", Find<TextBox>(Page, "m_txtMaxSizeRollBackups").Text);
            // These are set inside the closure, which runs before Click("m_btnFilters") returns,
            // so the asserts after it see them.
            string[] filtersShown = null;
            string[] range = null;
            answer = Filters(filters =>
            {
                filtersShown = Items(Find<ListBox>(filters, "m_lstFilters"));
                range = new[] { Find<ComboBox>(filters, "m_cmbMinimum").Text, Find<ComboBox>(filters, "m_cmbMaximum").Text };
                // Cancel, so that reading the values back changes nothing.
                Click(filters, "m_btnCancel");
            });
            Click("m_btnFilters");
            Assert.Equal(new[] { "LevelRangeFilter", "DenyAllFilter" }, filtersShown);
            Assert.Equal(new[] { "WARN", "ERROR" }, range);
        }

        [Fact]
        public void NewBesideAnUnsupportedFilterKeepsIt()
        {
            // LoggerMatchFilter is not one of the filter types that the filters form offers.
            File.WriteAllText(Path.Combine(userDir, "log4netConfig.xml"),
                "<log4net><appender name=\"file\" type=\"log4net.Appender.FileAppender\"><file value=\"x.log\" />" +
                "<filter type=\"log4net.Filter.LoggerMatchFilter\"><loggerToMatch value=\"Tests\" /></filter></appender>" +
                "<root><level value=\"INFO\" /><appender-ref ref=\"file\" /></root></log4net>");
            OpenAppendersPage();
            Pick("m_lstAppenders", "file");
            string[] filtersShown = null;
            answer = Filters(filters =>
            {
                Click(filters, "m_btnNew");
                filtersShown = Items(Find<ListBox>(filters, "m_lstFilters"));
                Click(filters, "m_btnCancel");
            });
            Click("m_btnFilters");
            // The existing filter is kept as UnsupportedFilter, and the new one, of the default
            // type, is added after it.
            Assert.Equal(new[] { "UnsupportedFilter", "StringMatchFilter" }, filtersShown);
        }

        [Fact]
        public void DisableThenEnableRenamesTheFileFromTheMainPage()
        {
            string current = Path.Combine(userDir, "log4netConfig.xml");
            string disabled = Path.Combine(userDir, "log4netConfig.disabled.xml");
            Log4netFiles.FileConfig(userDir, Path.Combine(home, "file.log"), "INFO", "%message");

            // Disabling renames log4netConfig.xml to log4netConfig.disabled.xml rather than
            // deleting it.
            OpenSettingsPage("ITConfigWizardForm");
            Find<RadioButton>(Page, "m_radioDisable").Checked = true;
            Click("m_finishButton");
            Assert.Contains(Strings.GetString("IDS_LOGGING_DISABLED_TITLE"), shown);
            Assert.False(File.Exists(current));
            Assert.True(File.Exists(disabled));
            wizard.Dispose();

            OpenSettingsPage("ITConfigWizardForm");
            // With no current file, "edit current" is unavailable and "enable" is preselected.
            // Next renames the file back and loads its appender.
            Assert.False(Find<RadioButton>(Page, "m_radioEditCurrent").Enabled);
            Assert.True(Find<RadioButton>(Page, "m_radioEnable").Checked);
            Click("m_nextButton");
            Assert.Equal(new[] { "file" }, Items(Find<ListBox>(Page, "m_lstAppenders")));
            Assert.True(File.Exists(current));
            Assert.False(File.Exists(disabled));
        }

        [Fact]
        public void LoadDefaultsOverwritesTheAllUsersFileFromLoggersXml()
        {
            string allUsersFile = Log4netFiles.FileConfig(allUsersDir, Path.Combine(home, "file.log"), "INFO", "%message");
            Open("LoggingWizardForm");
            Click("m_nextButton");
            // The all-users scope is preselected here.
            Assert.True(Find<RadioButton>(Page, "m_radioAllUsers").Checked);
            Click("m_nextButton");
            // The file exists, so loading the defaults asks before overwriting it; the standard
            // Yes answer lets it go ahead.
            Find<RadioButton>(Page, "m_radioLoadDefault").Checked = true;
            Click("m_nextButton");

            // The overwrite was asked; the defaults come from the loggers.xml written beside the file.
            Assert.Equal(new[] { Strings.GetString("IDS_OVERWRITE_CURRENT_TITLE") }, shown);
            Assert.True(File.Exists(Path.Combine(allUsersDir, "loggers.xml")));
            Assert.Equal(new[] { "EventLogAppender" }, Items(Find<ListBox>(Page, "m_lstAppenders")));
            // The rewritten file carries the defaults' FATAL level instead of the INFO level
            // written above.
            Assert.Contains("<level value=\"FATAL\" />", File.ReadAllText(allUsersFile));
        }

        [Fact]
        public void AnAppenderWithNoNameIsRefusedAndNothingIsSaved()
        {
            string file = Path.Combine(userDir, "log4netConfig.xml");
            // The appender has no name attribute.
            string text = "<log4net><appender type=\"log4net.Appender.FileAppender\"><file value=\"x.log\" /></appender>" +
                "<root><level value=\"INFO\" /></root></log4net>";
            File.WriteAllText(file, text);
            Open("LoggingWizardForm");
            Click("m_nextButton");
            Find<RadioButton>(Page, "m_radioCurrentUser").Checked = true;
            Click("m_nextButton");

            // Exactly one form was shown, and its message ends with XmlException's default
            // message.
            Assert.EndsWith(new System.Xml.XmlException().Message, shown.Single());
            Assert.Equal("LoggingUserPage", Page.Name);
            // The wizard stays on the user page, and the file is left exactly as it was.
            Assert.Equal(text, File.ReadAllText(file));
        }

        [Fact]
        public void SavedArmAppenderLoadsWhereItsAssemblyIsNotYetLoaded()
        {
            string logFile = Path.Combine(home, "arm.log");
            // The pattern prints two properties before the message, which the final assert traces.
            Log4netFiles.FileConfig(userDir, logFile, "INFO", "%property{Tran.name} %property{Tran.state} %message");
            OpenAppendersPage();
            Click("m_btnNew");
            // Index 4 is the ARM appender, which forwards to the appenders selected into it, here
            // "file".
            Find<ComboBox>(Page, "m_cmbAppenderType").SelectedIndex = 4;
            Pick("m_lstAvailable", "file");
            Click("m_btnSelect");
            Click("m_nextButton");
            // The root logs to the ARM appender only, which forwards to the file.
            Pick("m_lstSelected", "file");
            Click("m_btnSelect");
            Pick("m_lstAvailable", "appender");
            Click("m_btnSelect");
            Click("m_finishButton");

            // A fresh domain with the same setup has not loaded the appender's assembly yet;
            // Unload sits in finally so that a failing assert does not leave the domain loaded.
            AppDomain domain = AppDomain.CreateDomain("client", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                var client = (LoggingClient)domain.CreateInstanceAndUnwrap(
                    typeof(LoggingClient).Assembly.FullName, typeof(LoggingClient).FullName);
                // The path is passed explicitly, because the new domain reads it only from this
                // argument.
                client.Log(Path.Combine(userDir, "log4netConfig.xml"), "START order", "END order");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
            // For "START order", the properties come out as "order" and "START", giving "order
            // START START order"; the END message gives the second line in the same way.
            Assert.Equal(new[] { "order START START order", "order END END order" }, File.ReadAllLines(logFile));
            wizard.Dispose();
            OpenAppendersPage();
            Pick("m_lstAppenders", "appender");
            Assert.Equal(4, Find<ComboBox>(Page, "m_cmbAppenderType").SelectedIndex);
            // Reopened, the appender keeps its type and its forwarded appender.
            Assert.Equal(new[] { "file" }, Items(Find<ListBox>(Page, "m_lstSelected")));
        }

        /// <summary>A client program in its own domain: it configures log4net through LoggingHelper and logs.</summary>
        public class LoggingClient : MarshalByRefObject
        {
            /// <summary>
            /// The type derives from MarshalByRefObject, so this call runs inside the other domain.
            /// </summary>
            public void Log(string configFile, params string[] messages)
            {
                // This shows that the appender's assembly is loaded by the configuration itself.
                Assert.DoesNotContain(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name == "log4netAppender");
                LoggingHelper.SetConfig(configFile);
                foreach (string message in messages)
                    LogManager.GetLogger("client").Info(message);
                // Shutdown closes the appenders, so the log file is complete before the domain is
                // unloaded.
                LogManager.Shutdown();
            }
        }

        private Control Page
        {
            get { return VisiblePage(wizard); }
        }

        private void Open(string form)
        {
            // The form types are looked up by name in Library; passing true for nonPublic lets
            // non-public constructors be used.
            wizard = (Form)Activator.CreateInstance(Library.GetType("BRATALIA.Itconfig.Library.Forms." + form, true), true);
            Tests.Wizard.WizardWindow.ShowLoaded(wizard);
        }

        /// <summary>Opens the wizard and goes on to the current user's settings page.</summary>
        private void OpenSettingsPage(string form)
        {
            Open(form);
            // Only ITConfigWizardForm asks first which area to configure; LoggingWizardForm goes
            // straight to the logging pages.
            if (form == "ITConfigWizardForm")
                Find<RadioButton>(Page, "m_radioLogging").Checked = true;
            Click("m_nextButton");
            Find<RadioButton>(Page, "m_radioCurrentUser").Checked = true;
            Click("m_nextButton");
            Assert.Equal("LoggingSettingsPage", Page.Name);
        }

        /// <summary>Edits the current user's file: the appenders page.</summary>
        private void OpenAppendersPage()
        {
            OpenSettingsPage("LoggingWizardForm");
            Assert.True(Find<RadioButton>(Page, "m_radioEditCurrent").Checked);
            Click("m_nextButton");
        }

        /// <summary>An answer that drives FiltersForm with the given steps.</summary>
        private static Func<Form, bool> Filters(Action<Form> steps)
        {
            return form =>
            {
                // Other forms return false and get the standard answer.
                if (form.GetType().Name != "FiltersForm") return false;
                steps(form);
                return true;
            };
        }

        private static string[] Items(ListBox list)
        {
            return list.Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        /// <summary>Types into a field of the current page; the field is validated when the focus leaves it.</summary>
        private void Type(string field, string text)
        {
            Control control = Find<Control>(Page, field);
            // Focusing first means that the next focus change validates this field.
            control.Focus();
            control.Text = text;
        }

        /// <summary>Picks an item of a list of the current page, as a click on it does.</summary>
        private void Pick(string list, string item)
        {
            ListBox control = Find<ListBox>(Page, list);
            control.Focus();
            control.SelectedItem = item;
        }

        /// <summary>Clicks a button of the current page or of the wizard.</summary>
        private void Click(string button)
        {
            // A button on the current page takes precedence; otherwise it is one of the wizard's
            // own buttons, such as Next or Finish.
            Click(Page.Controls.Find(button, true).Length > 0 ? Page : wizard, button);
        }

        /// <summary>A click as the user makes it: the focus moves to the button, then it is pressed.</summary>
        private static void Click(Control parent, string button)
        {
            Button control = Find<Button>(parent, button);
            control.Focus();
            control.PerformClick();
            // Processes the messages the click posted, such as the change to the next page, before
            // the test goes on.
            Application.DoEvents();
        }

        private static void Shell(string script, params string[] args)
        {
            // Each argument is quoted in single quotes; with sh -c, the first argument after the
            // script becomes $0.
            string arguments = "-c '" + script + "' " + string.Join(" ", args.Select(a => "'" + a + "'"));
            using (Process process = Process.Start(new ProcessStartInfo("sh", arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
                // A script that fails fails the test, including in the constructor and in Dispose.
                Assert.Equal(0, process.ExitCode);
            }
        }
    }
}
