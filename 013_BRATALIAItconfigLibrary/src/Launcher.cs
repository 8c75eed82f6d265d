using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using BRATALIA.Itconfig.Library.Forms;

namespace BRATALIA.Itconfig.Library
{
    /// <summary>
    /// This class has static methods to launch the different ITConfig
    /// routines. This is to be used by the code contributed for the
    /// ITConfigClient.exe and the ITConfig services task.
    /// </summary>
    public sealed class Launcher
    {
        /// <summary>
        /// Private to stop construction
        /// </summary>
        private Launcher()
        {
        }

        /// <summary>
        /// Launches the ITConfig routine.
        /// </summary>
        /// <param name="owner">The owner window handle.</param>
        /// <returns>Returns the exit dialog result.</returns>
        public static DialogResult LaunchITConfig(IWin32Window owner)
        {
            // A form shown with ShowDialog is only hidden when it closes, not disposed, so it is
            // disposed here. The result is read before that.
            ITConfigWizardForm configForm = new ITConfigWizardForm();
            DialogResult result = configForm.ShowDialog(owner);
            configForm.Close();
            configForm.Dispose();

            return result;
        }

        /// <summary>
        /// Launches the ITConfig routine.
        /// </summary>
        /// <returns>Returns the exit dialog result.</returns>
        public static DialogResult LaunchITConfig()
        {
            // With no owner given, Windows Forms makes the currently active window the owner of
            // the dialog.
            ITConfigWizardForm configForm = new ITConfigWizardForm();
            DialogResult result = configForm.ShowDialog();
            configForm.Close();
            configForm.Dispose();

            return result;
        }

        /// <summary>
        /// Launches the log configuration routine.
        /// </summary>
        /// <param name="owner">The owner window handle.</param>
        /// <returns>Returns the exit dialog result.</returns>
        public static DialogResult LaunchLoggingConfig(IWin32Window owner)
        {
            // Same pattern as the configuration wizard: the modal form is hidden on close and must
            // be disposed here.
            LoggingWizardForm loggingForm = new LoggingWizardForm();
            DialogResult result = loggingForm.ShowDialog(owner);
            loggingForm.Close();
            loggingForm.Dispose();

            return result;
        }

        /// <summary>
        /// Launches the log configuration routine.
        /// </summary>
        /// <returns>Returns the exit dialog result.</returns>
        public static DialogResult LaunchLoggingConfig()
        {
            LoggingWizardForm loggingForm = new LoggingWizardForm();
            DialogResult result = loggingForm.ShowDialog();
            loggingForm.Close();
            loggingForm.Dispose();

            return result;
        }
    }
}
