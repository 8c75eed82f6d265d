using System;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace Tests.Wizard
{
    internal static class WizardWindow
    {
        /// <summary>The wizard library (013) and its texts.</summary>
        public static readonly Assembly Library = typeof(BRATALIA.Itconfig.Library.Launcher).Assembly;
        public static readonly ResourceManager Strings =
            new ResourceManager("BRATALIA.Itconfig.Library.Properties.Resources", Library);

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
    
        /// <summary>The page that the wizard shows now.</summary>
        public static Control VisiblePage(Form wizard)
        {
            return wizard.Controls.OfType<UserControl>().Single(page => page.Visible);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks a button of the wizard and lets it handle what follows.</summary>
        public static void Click(Form wizard, string button)
        {
            Find<Button>(wizard, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Runs open, which shows a modal form of the given type; reads that form and closes it.</summary>
        public static T WhileShown<T>(string formType, Action open, Func<Form, T> read)
        {
            T result = default(T);
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == formType);
                    if (modal == null) return;
                    timer.Stop();
                    result = read(modal);
                    modal.Close();
                };
                timer.Start();
                open();
            }
            return result;
        }
    }
}
