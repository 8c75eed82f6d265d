using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace Tests.Wizard
{
    internal static class WizardWindow
    {
        /// <summary>Shows the wizard and pumps messages until its first page is shown: under Mono the
        /// Load event and the visibility come with the window's show message, which may arrive after one DoEvents.</summary>
        public static void ShowLoaded(Form wizard)
        {
            // The configurations set the Windows principal policy and cast the thread's principal, which holds on
            // the program's thread; on a test thread where log4net has already read the principal it would not.
            Thread.CurrentPrincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            wizard.Show();
            for (int i = 0; i < 500 && !wizard.Controls.OfType<UserControl>().Any(page => page.Visible); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
