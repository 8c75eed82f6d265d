using System.Threading;
using System.Windows.Forms;

namespace Tests.Wizard
{
    internal static class WizardWindow
    {
        /// <summary>Shows the wizard and pumps messages until it has loaded its pages: under Mono the
        /// Load event comes with the window's show message, which may arrive after one DoEvents.</summary>
        public static void ShowLoaded(Form wizard)
        {
            wizard.Show();
            for (int i = 0; i < 500 && wizard.Controls.Count < 2; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
