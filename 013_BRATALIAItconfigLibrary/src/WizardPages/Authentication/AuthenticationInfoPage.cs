/*
 * Wizard page that copies the wizard's current authentication configuration into its URL,
 * repository, user, password and domain fields when it becomes active, and on Finish writes the
 * edited values back through SaveAuthConfigFile. Two checkboxes pick which user file is written.
 * Their visibility and starting state depend on whether the configuration was loaded from the
 * all-users or the current-user file, and they clear each other so that at most one is ticked.
 * Back always leads to AuthenticationUserPage. Finish closes the wizard only after a save
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;
using System.Windows.Forms;
using BRATALIA.Itconfig.Library.WizardDialog;
using BRATALIA.Itconfig.Library.Utilities;
using BRATALIA.Itconfig.Library.Utilities.Configuration;
using BRATALIA.Itconfig.Library.Forms;
using BRATALIA.Itconfig.Library.Properties;

namespace BRATALIA.Itconfig.Library.WizardPages.Authentication
{
	/// <summary>
	/// Interior page to collect the authentication information for the Configuration Wizard
	/// </summary>
	internal class AuthenticationInfoPage : InteriorWizardPage
	{
		private ComboBox m_cmbUrl;
		private Label m_lblUrl;
		private Label m_lblDomain;
		private Label m_lblUsername;
		private Label m_lblPassword;
		private TextBox m_txtUsername;
		private TextBox m_txtPassword;
		private Label m_lblLoginDesc;
		private Label m_lblWebServiceDesc;
		private Label m_lblRepository;
		private TextBox m_txtRepository;
		private TextBox m_txtDomain;
		/// <summary>
		/// Shown only when the loaded configuration is the all-users file, and cleared whenever
		/// m_cbCurrentUser is ticked.
		/// </summary>
		private CheckBox m_cbAllUsers;
		private CheckBox m_cbCurrentUser;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The constructor for this wizardPage.
		/// </summary>
		public AuthenticationInfoPage()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Event that is fired when the dialog is disposing
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Event handler that is called when the page is set to active by the wizard,
		/// </summary>
		protected internal override bool OnSetActive()
		{
			Cursor.Current = Cursors.WaitCursor;
			BaseWizardForm wizardForm = (BaseWizardForm)this.Wizard;
			AuthenticationConfiguration authConfiguration = wizardForm.CurrentAuthenticationConfiguration;
			// With no configuration there is nothing to show, so the page reports that it cannot
			// become active.
			if (authConfiguration == null)
			{
				return false;
			}

			if (authConfiguration.CurrentConfigFile == ConfigFile.AllUsers)
			{
				m_cbAllUsers.Visible = true;
				m_cbCurrentUser.Visible = true;
				// An existing current-user file wins: Current user is ticked even if a user id is
				// set. All users is preselected only when there is no such file but the user id is
				// non-empty.
				if (authConfiguration.CurrentUserUserFileExists)
				{
					m_cbCurrentUser.Checked = true;
				}
				else if (authConfiguration.UserId != null && authConfiguration.UserId.Length > 0)
				{
					m_cbAllUsers.Checked = true;
				}
			}
			else if (authConfiguration.CurrentConfigFile == ConfigFile.CurrentUser)
			{
				m_cbAllUsers.Visible = false;
				m_cbCurrentUser.Visible = true;
				if (authConfiguration.UserId != null && authConfiguration.UserId.Length > 0)
				{
					m_cbCurrentUser.Checked = true;
				}
			}

			// Set the Authentication service URL
			if (authConfiguration.WebServiceUri != null && authConfiguration.WebServiceUri.AbsoluteUri.Length > 0)
			{
				// The URI is added only when it is not already listed, so repeated visits add no
				// duplicates. Add returns the new item's index, which is then selected.
				if (!m_cmbUrl.Items.Contains(authConfiguration.WebServiceUri.AbsoluteUri))
				{
					int index = m_cmbUrl.Items.Add(authConfiguration.WebServiceUri.AbsoluteUri);
					m_cmbUrl.SelectedIndex = index;
				}
				else
				{
					m_cmbUrl.SelectedIndex = m_cmbUrl.Items.IndexOf(authConfiguration.WebServiceUri.AbsoluteUri);
				}
			}
			else
			{
				// With no stored URI, both the selection and the typed text are cleared, so a
				// value from an earlier visit is not left showing.
				m_cmbUrl.SelectedIndex = -1;
				m_cmbUrl.Text = string.Empty;
			}

			m_txtRepository.Text = authConfiguration.Repository;
			m_txtUsername.Text = authConfiguration.UserId;
			m_txtPassword.Text = BRATALIA.AuthenticationService.SecureStringExtention.SecureStringExtention.ConvertToString(authConfiguration.SecurePassword);
			m_txtDomain.Text = authConfiguration.Domain;
			Cursor.Current = Cursors.Default;

			// On this page the Finish button is relabelled with the save text, and only Back and
			// Finish are enabled.
			Wizard.SetFinishText(Properties.Resources.IDS_SAVE);
			Wizard.SetWizardButtons(WizardButtons.Back | WizardButtons.Finish);
			Wizard.SetCancelText(null);
			return true;
		}

		/// <summary>
		/// Event handler that is called when they hit the back button
		/// </summary>
		/// <remarks>
		/// Because we are dealing with multiple paths off of the start page, the
		/// back button is overridden to allow special handling.
		/// </remarks>
		protected internal override string OnWizardBack()
		{
			return "AuthenticationUserPage";
		}

		/// <summary>
		/// Event that is called when the user hits the close button.
		/// This event overrides that method of the same name in WizardPage.cs
		/// </summary>
		/// <returns>
		/// True if the dialog is ready to close
		/// </returns>
		protected internal override bool OnWizardFinish()
		{
			Cursor.Current = Cursors.WaitCursor;
			BaseWizardForm wizardForm = (BaseWizardForm)this.Wizard;

			AuthenticationConfiguration authConfiguration = wizardForm.CurrentAuthenticationConfiguration;

			// NoSave stays in effect when CurrentConfigFile is neither AllUsers nor CurrentUser,
			// or when no box is ticked. In the current-user case the All users box is hidden, so
			// only m_cbCurrentUser is read.
			SaveUserFile userFile = SaveUserFile.NoSave;
			bool dialogFinished = false;
			if (authConfiguration.CurrentConfigFile == ConfigFile.AllUsers)
			{
				if (m_cbAllUsers.Checked)
				{
					userFile = SaveUserFile.SaveAllUsers;
				}
				else if (m_cbCurrentUser.Checked)
				{
					userFile = SaveUserFile.SaveCurrentUser;
				}
				else
				{
					userFile = SaveUserFile.NoSave;
				}
			}
			else if (authConfiguration.CurrentConfigFile == ConfigFile.CurrentUser)
			{
				if (m_cbCurrentUser.Checked)
				{
					userFile = SaveUserFile.SaveCurrentUser;
				}
				else
				{
					userFile = SaveUserFile.NoSave;
				}

			}

			try
			{
				Uri uri;
				// Empty or relative text in the combo box throws UriFormatException here, before
				// anything is saved, and the page stays open.
				uri = new Uri(m_cmbUrl.Text);
				string filename = authConfiguration.SaveAuthConfigFile(m_txtRepository.Text, uri, m_txtUsername.Text, BRATALIA.AuthenticationService.SecureStringExtention.SecureStringExtention.ConvertToSecureString(m_txtPassword.Text), m_txtDomain.Text, userFile);

        // Zero means no options. Right-to-left layouts get right-aligned, RTL-reading text in the
        // message box.
        MessageBoxOptions op = (MessageBoxOptions)0;
        if (this.RightToLeft == RightToLeft.Yes)
        {
          op = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
        }

				// The path returned by SaveAuthConfigFile is shown below the success message,
				// after a blank line.
				MessageBox.Show(this, Properties.Resources.IDS_AUTH_SAVESUCCESS + Environment.NewLine + Environment.NewLine + filename, Properties.Resources.IDS_SAVESUCCESSCAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, op);
				dialogFinished = true;
			}
			catch (System.UriFormatException uriFormatException)
			{
				StaticMethods.DisplayException(uriFormatException);
				return false;
			}
			catch (System.Security.SecurityException securityException)
			{
				StaticMethods.DisplayException(securityException);
				return false;
			}
			finally
			{
				// This runs on the success path and on both early returns, so the wait cursor set
				// at the start is reset.
				Cursor.Current = Cursors.Default;
			}
			return dialogFinished;
		}

		#region Vendor generated code
		/// <summary>
		/// Vendor generated code
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthenticationInfoPage));
      this.m_cmbUrl = new System.Windows.Forms.ComboBox();
      this.m_lblUrl = new System.Windows.Forms.Label();
      this.m_lblDomain = new System.Windows.Forms.Label();
      this.m_txtDomain = new System.Windows.Forms.TextBox();
      this.m_lblUsername = new System.Windows.Forms.Label();
      this.m_lblPassword = new System.Windows.Forms.Label();
      this.m_txtUsername = new System.Windows.Forms.TextBox();
      this.m_txtPassword = new System.Windows.Forms.TextBox();
      this.m_lblLoginDesc = new System.Windows.Forms.Label();
      this.m_lblWebServiceDesc = new System.Windows.Forms.Label();
      this.m_lblRepository = new System.Windows.Forms.Label();
      this.m_txtRepository = new System.Windows.Forms.TextBox();
      this.m_cbAllUsers = new System.Windows.Forms.CheckBox();
      this.m_cbCurrentUser = new System.Windows.Forms.CheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
      this.SuspendLayout();
      // 
      // m_titleLabel
      // 
      resources.ApplyResources(this.m_titleLabel, "m_titleLabel");
      // 
      // m_subtitleLabel
      // 
      resources.ApplyResources(this.m_subtitleLabel, "m_subtitleLabel");
      // 
      // m_cmbUrl
      // 
      resources.ApplyResources(this.m_cmbUrl, "m_cmbUrl");
      this.m_cmbUrl.Items.AddRange(new object[] {
            resources.GetString("m_cmbUrl.Items")});
      this.m_cmbUrl.Name = "m_cmbUrl";
      // 
      // m_lblUrl
      // 
      resources.ApplyResources(this.m_lblUrl, "m_lblUrl");
      this.m_lblUrl.Name = "m_lblUrl";
      // 
      // m_lblDomain
      // 
      resources.ApplyResources(this.m_lblDomain, "m_lblDomain");
      this.m_lblDomain.Name = "m_lblDomain";
      // 
      // m_txtDomain
      // 
      resources.ApplyResources(this.m_txtDomain, "m_txtDomain");
      this.m_txtDomain.Name = "m_txtDomain";
      // 
      // m_lblUsername
      // 
      resources.ApplyResources(this.m_lblUsername, "m_lblUsername");
      this.m_lblUsername.Name = "m_lblUsername";
      // 
      // m_lblPassword
      // 
      resources.ApplyResources(this.m_lblPassword, "m_lblPassword");
      this.m_lblPassword.Name = "m_lblPassword";
      // 
      // m_txtUsername
      // 
      resources.ApplyResources(this.m_txtUsername, "m_txtUsername");
      this.m_txtUsername.Name = "m_txtUsername";
      // 
      // m_txtPassword
      // 
      resources.ApplyResources(this.m_txtPassword, "m_txtPassword");
      this.m_txtPassword.Name = "m_txtPassword";
      // 
      // m_lblLoginDesc
      // 
      resources.ApplyResources(this.m_lblLoginDesc, "m_lblLoginDesc");
      this.m_lblLoginDesc.Name = "m_lblLoginDesc";
      // 
      // m_lblWebServiceDesc
      // 
      resources.ApplyResources(this.m_lblWebServiceDesc, "m_lblWebServiceDesc");
      this.m_lblWebServiceDesc.Name = "m_lblWebServiceDesc";
      // 
      // m_lblRepository
      // 
      resources.ApplyResources(this.m_lblRepository, "m_lblRepository");
      this.m_lblRepository.Name = "m_lblRepository";
      // 
      // m_txtRepository
      // 
      resources.ApplyResources(this.m_txtRepository, "m_txtRepository");
      this.m_txtRepository.Name = "m_txtRepository";
      // 
      // m_cbAllUsers
      // 
      resources.ApplyResources(this.m_cbAllUsers, "m_cbAllUsers");
      this.m_cbAllUsers.Name = "m_cbAllUsers";
      this.m_cbAllUsers.CheckedChanged += new System.EventHandler(this.m_cbAllUsers_CheckedChanged);
      // 
      // m_cbCurrentUser
      // 
      resources.ApplyResources(this.m_cbCurrentUser, "m_cbCurrentUser");
      this.m_cbCurrentUser.Name = "m_cbCurrentUser";
      this.m_cbCurrentUser.CheckedChanged += new System.EventHandler(this.m_cbCurrentUser_CheckedChanged);
      // 
      // AuthenticationInfoPage
      // 
      this.Controls.Add(this.m_cbAllUsers);
      this.Controls.Add(this.m_cbCurrentUser);
      this.Controls.Add(this.m_txtRepository);
      this.Controls.Add(this.m_lblRepository);
      this.Controls.Add(this.m_lblWebServiceDesc);
      this.Controls.Add(this.m_lblUrl);
      this.Controls.Add(this.m_cmbUrl);
      this.Controls.Add(this.m_lblLoginDesc);
      this.Controls.Add(this.m_lblDomain);
      this.Controls.Add(this.m_lblPassword);
      this.Controls.Add(this.m_txtDomain);
      this.Controls.Add(this.m_lblUsername);
      this.Controls.Add(this.m_txtPassword);
      this.Controls.Add(this.m_txtUsername);
      this.Name = "AuthenticationInfoPage";
      this.Controls.SetChildIndex(this.m_txtUsername, 0);
      this.Controls.SetChildIndex(this.m_txtPassword, 0);
      this.Controls.SetChildIndex(this.m_lblUsername, 0);
      this.Controls.SetChildIndex(this.m_txtDomain, 0);
      this.Controls.SetChildIndex(this.m_lblPassword, 0);
      this.Controls.SetChildIndex(this.m_lblDomain, 0);
      this.Controls.SetChildIndex(this.m_lblLoginDesc, 0);
      this.Controls.SetChildIndex(this.m_cmbUrl, 0);
      this.Controls.SetChildIndex(this.m_lblUrl, 0);
      this.Controls.SetChildIndex(this.m_lblWebServiceDesc, 0);
      this.Controls.SetChildIndex(this.m_lblRepository, 0);
      this.Controls.SetChildIndex(this.m_txtRepository, 0);
      this.Controls.SetChildIndex(this.m_headerPanel, 0);
      this.Controls.SetChildIndex(this.m_headerSeparator, 0);
      this.Controls.SetChildIndex(this.m_titleLabel, 0);
      this.Controls.SetChildIndex(this.m_headerPicture, 0);
      this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
      this.Controls.SetChildIndex(this.m_cbCurrentUser, 0);
      this.Controls.SetChildIndex(this.m_cbAllUsers, 0);
      ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Ticking one box unticks the other. Unticking does nothing, so both boxes may be clear,
		/// which means NoSave on Finish. Setting the other box to false fires its handler, but that
		/// handler acts only on a tick, so the two handlers do not loop.
		/// </summary>
		private void m_cbAllUsers_CheckedChanged(object sender, EventArgs e)
		{
			if (m_cbAllUsers.Checked)
			{
				m_cbCurrentUser.Checked = false;
			}
		}

		private void m_cbCurrentUser_CheckedChanged(object sender, EventArgs e)
		{
			if (m_cbCurrentUser.Checked)
			{
				m_cbAllUsers.Checked = false;
			}
		}
	}
}
