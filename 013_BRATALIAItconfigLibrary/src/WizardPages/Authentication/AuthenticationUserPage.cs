/*
 * A wizard page whose three radio buttons pick where the wizard goes next: the current-user or
 * all-users choice loads that settings file into the wizard's shared authentication configuration
 * before AuthenticationInfoPage, while the clear choice goes straight to
 * AuthenticationClearSettingsPage without loading anything. Back always leads to MainPage.
 */
namespace BRATALIA.Itconfig.Library.WizardPages.Authentication
{
	using System;

	using System.Windows.Forms;

	using BRATALIA.Itconfig.Library.Forms;
	using BRATALIA.Itconfig.Library.Utilities;
	using BRATALIA.Itconfig.Library.Utilities.Configuration;
	using BRATALIA.Itconfig.Library.WizardDialog;

	/// <summary>
	/// Chooses whether to load current-user or all-users authentication settings, or to go on to
	/// clearing them; the authentication twin of MetadataUserPage.
	/// </summary>
	internal class AuthenticationUserPage : InteriorWizardPage
	{
		private Label m_labelSelectScope;
		private RadioButton m_radioCurrentUser;
		private RadioButton m_radioAllUsers;
		private Label m_labelClearSettings;
		private RadioButton m_radioClearSettings;

		public AuthenticationUserPage()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.m_labelSelectScope = new Label();
			this.m_radioCurrentUser = new RadioButton();
			this.m_radioAllUsers = new RadioButton();
			this.m_labelClearSettings = new Label();
			this.m_radioClearSettings = new RadioButton();
			this.SuspendLayout();

			this.m_titleLabel.Text = "Authentication Service Settings";
			this.m_subtitleLabel.Text = "Choose the authentication settings to edit, or clear saved settings.";

			this.m_labelSelectScope.Name = "m_labelSelectScope";
			this.m_labelSelectScope.Text = "Edit the authentication service settings for:";
			this.m_labelSelectScope.SetBounds(40, 76, 420, 20);

			this.m_radioCurrentUser.Name = "m_radioCurrentUser";
			this.m_radioCurrentUser.Text = "&Current user";
			this.m_radioCurrentUser.Checked = true;
			this.m_radioCurrentUser.SetBounds(56, 100, 400, 20);

			this.m_radioAllUsers.Name = "m_radioAllUsers";
			this.m_radioAllUsers.Text = "&All users of this computer";
			this.m_radioAllUsers.SetBounds(56, 124, 400, 20);

			this.m_labelClearSettings.Name = "m_labelClearSettings";
			this.m_labelClearSettings.Text = "Or delete authentication service settings that were saved before:";
			this.m_labelClearSettings.SetBounds(40, 164, 420, 20);

			this.m_radioClearSettings.Name = "m_radioClearSettings";
			this.m_radioClearSettings.Text = "C&lear saved settings";
			this.m_radioClearSettings.SetBounds(56, 188, 400, 20);

			this.Controls.Add(this.m_labelSelectScope);
			this.Controls.Add(this.m_radioCurrentUser);
			this.Controls.Add(this.m_radioAllUsers);
			this.Controls.Add(this.m_labelClearSettings);
			this.Controls.Add(this.m_radioClearSettings);
			this.Name = "AuthenticationUserPage";
			this.ResumeLayout(false);
		}

		protected internal override bool OnSetActive()
		{
			// When the base refuses activation, this page refuses too and leaves the wizard
			// buttons as they were.
			if (!base.OnSetActive())
				return false;
			Wizard.SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
			Wizard.SetCancelText(null);
			return true;
		}

		protected internal override string OnWizardBack()
		{
			// A fixed page name, so Back reaches MainPage whatever the wizard's page order is.
			return "MainPage";
		}

		/// <summary>
		/// Loads the chosen scope's files into the wizard's authentication configuration for
		/// AuthenticationInfoPage. A load error is shown and the wizard still moves on, with
		/// whatever the configuration then holds.
		/// </summary>
		protected internal override string OnWizardNext()
		{
			if (m_radioClearSettings.Checked)
			{
				// The clear page checks which files exist when it becomes active.
				return "AuthenticationClearSettingsPage";
			}

			// The cast requires the host to be a BaseWizardForm; the configuration object is
			// shared, so AuthenticationInfoPage sees what is loaded here.
			AuthenticationConfiguration config = ((BaseWizardForm)Wizard).CurrentAuthenticationConfiguration;
			try
			{
				// Only the three radio buttons share this container, so exactly one is checked;
				// with the clear choice already handled, an unchecked all-users button means the
				// current user.
				config.LoadSettings(m_radioAllUsers.Checked ? ConfigFile.AllUsers : ConfigFile.CurrentUser);
			}
			catch (System.Xml.XmlException ex)
			{
				StaticMethods.DisplayException(ex);
			}
			catch (UriFormatException ex)
			{
				StaticMethods.DisplayException(ex);
			}
			catch (System.IO.IOException ex)
			{
				StaticMethods.DisplayException(ex);
			}
			catch (System.Security.SecurityException ex)
			{
				StaticMethods.DisplayException(ex);
			}
			catch (UnauthorizedAccessException ex)
			{
				StaticMethods.DisplayException(ex);
			}
			// Reached after a successful load and after any of the five caught exceptions; any
			// other exception type leaves OnWizardNext unhandled.
			return "AuthenticationInfoPage";
		}
	}
}
