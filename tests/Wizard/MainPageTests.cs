using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Tests.Wizard.WizardWindow;

namespace Tests.Wizard
{
    /// <summary>J1: the wizard opens on MainPage with the client diagnostics, Next follows the chosen
    /// route, Help shows the page's help and Cancel asks before it closes.</summary>
    public class MainPageTests : IDisposable
    {
        private readonly Form wizard;

        public MainPageTests()
        {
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
            Assert.StartsWith(Lines(Strings.GetString("MainPage")), Lines(shown));
        }

        [Fact]
        public void CancelAsksThenCloses()
        {
            WhileShown("MessageBoxForm", () => Click("m_cancelButton"), box => box.DialogResult = DialogResult.No);
            Assert.True(wizard.Visible);
            WhileShown("MessageBoxForm", () => Click("m_cancelButton"), box => box.DialogResult = DialogResult.Yes);
            Assert.False(wizard.Visible);
            Assert.Equal(DialogResult.Cancel, wizard.DialogResult);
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
