/*
 * Tests that the wizard's first page shows the client diagnostics, that Next follows the checked
 * route, that Help shows the page's help and that Cancel asks before closing. For each test, xUnit
 * builds a new instance, so the constructor creates and shows a fresh wizard by reflection and
 * Dispose releases it. Controls are reached by name through the WizardWindow helpers, and expected
 * texts come from the library's resources or its diagnostics class. The Cancel test uses a
 * different setup: it starts the modal wizard through Launcher and drives it with timers while
 * that call blocks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Tests.Wizard.WizardWindow;

namespace Tests.Wizard
{
    /// <summary>The wizard opens on MainPage with the client diagnostics, Next follows the chosen
    /// route, Help shows the page's help and Cancel asks before it closes.</summary>
    public class MainPageTests : IDisposable
    {
        private readonly Form wizard;

        public MainPageTests()
        {
            // The second argument lets a non-public constructor be used, and passing true to
            // GetType makes a wrong type name throw.
            wizard = (Form)Activator.CreateInstance(Library.GetType("BRATALIA.Itconfig.Library.Forms.ITConfigWizardForm", true), true);
            Tests.Wizard.WizardWindow.ShowLoaded(wizard);
        }

        public void Dispose()
        {
            wizard.Dispose();
        }

        [Fact]
        public void OpensOnMainPageWithTheClientDiagnostics()
        {
            Assert.Equal("MainPage", Page.Name);
            object diagnostics = Activator.CreateInstance(
                Library.GetType("BRATALIA.Itconfig.Library.Utilities.GARRETRAClientDiagnostics", true), true);
            string expected = (string)diagnostics.GetType().GetProperty("ClientDiagnostics").GetValue(diagnostics, null);
            Assert.NotEmpty(expected);
            // Lines makes line endings and trailing whitespace irrelevant, e.g. "a\r\nb\r\n" and
            // "a\nb" both become "a\nb".
            Assert.Equal(Lines(expected), Lines(Find<RichTextBox>(Page, "m_textDiagnostics").Text));
            Assert.Equal(Strings.GetString("IDS_EXIT"), Find<Button>(wizard, "m_cancelButton").Text);
        }

        [Theory]
        [InlineData("m_radioTest", "HowTestPage")]
        [InlineData("m_radioMetadata", "MetadataUserPage")]
        [InlineData("m_radioLogging", "LoggingUserPage")]
        public void NextGoesToTheChosenRoutesPage(string route, string page)
        {
            Find<RadioButton>(Page, route).Checked = true;
            Click("m_nextButton");
            Assert.Equal(page, Page.Name);
        }

        [Fact]
        public void HelpShowsThePagesHelp()
        {
            string shown = WhileShown("DisplayHelpForm", () => Click("m_helpButton"),
                help => Find<RichTextBox>(help, "m_rtbHelp").Text);
            // The shown help only has to begin with the page's resource text.
            Assert.StartsWith(Lines(Strings.GetString("MainPage")), Lines(shown));
        }

        [Fact]
        public void CancelAsksThenCloses()
        {
            // The wizard as the program's start shows it, modally; each click must ask once: No keeps it, Yes closes it.
            int prompts = 0, promptsAfterNo = 0;
            bool openAfterNo = false;
            DialogResult answer = DialogResult.No;
            object result;
            // Windows Forms timers tick on the UI thread, so they still run inside the modal loop
            // that LaunchITConfig blocks on.
            using (Timer answerer = new Timer { Interval = 50 }, driver = new Timer { Interval = 200 })
            {
                answerer.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm");
                    if (box == null) return;
                    prompts++;
                    // The first prompt gets No. Once the driver has switched answer, the second
                    // prompt gets Yes. From a third prompt on, Yes is forced so the modal loop can
                    // still end.
                    box.DialogResult = prompts > 2 ? DialogResult.Yes : answer;
                    box.Close();
                };
                driver.Tick += delegate
                {
                    Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && form.GetType() == wizard.GetType());
                    if (shown == null) return;
                    // Stopping first keeps the nested clicks and DoEvents from running this
                    // handler again.
                    driver.Stop();
                    WizardWindow.Click(shown, "m_cancelButton");
                    // PerformClick runs the handler synchronously, and the prompt's own loop runs
                    // the answerer, so prompts already counts the first click's prompts here.
                    promptsAfterNo = prompts;
                    openAfterNo = shown.Visible;
                    answer = DialogResult.Yes;
                    // The second click, answered Yes, should close the wizard and end
                    // LaunchITConfig.
                    if (openAfterNo) WizardWindow.Click(shown, "m_cancelButton");
                };
                answerer.Start();
                driver.Start();
                result = Library.GetType("BRATALIA.Itconfig.Library.Launcher", true).GetMethod("LaunchITConfig", Type.EmptyTypes).Invoke(null, null);
            }
            Assert.Equal(1, promptsAfterNo);
            Assert.True(openAfterNo);
            Assert.Equal(2, prompts);
            Assert.Equal(DialogResult.Cancel, result);
        }

        private Control Page
        {
            get { return VisiblePage(wizard); }
        }

        private void Click(string button)
        {
            WizardWindow.Click(wizard, button);
        }

        private static string Lines(string text)
        {
            return text.Replace("\r\n", "\n").TrimEnd();
        }
    }
}
