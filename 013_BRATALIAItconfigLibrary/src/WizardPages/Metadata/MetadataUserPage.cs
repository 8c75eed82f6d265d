/*
 * Asks the user to choose whether to edit current-user metadata settings, edit all-users settings,
 * or clear settings, then moves to the matching page. OnWizardNext loads the chosen scope into the
 * MetadataConfiguration held by the wizard form, so the info page works on the data loaded here.
 * If the load fails with an XML, IO, security or access error, the error is shown and navigation
 * still continues. Choosing clear loads nothing and goes to MetadataClearSettingsPage.
 */
namespace BRATALIA.Itconfig.Library.WizardPages.Metadata
{
	using System;

	using System.Windows.Forms;

	using BRATALIA.Itconfig.Library.Forms;
	using BRATALIA.Itconfig.Library.Utilities;
	using BRATALIA.Itconfig.Library.Utilities.Configuration;
	using BRATALIA.Itconfig.Library.WizardDialog;

	internal class MetadataUserPage : InteriorWizardPage
	{
		private System.ComponentModel.IContainer components;
        private Label m_labelSelectScope;
        /// <summary>
        /// InitializeComponent checks this radio by default, so current user is the initial choice.
        /// </summary>
        private RadioButton m_radioCurrentUser;
        private RadioButton m_radioAllUsers;
        private Label m_labelClearSettings;
        private RadioButton m_radioClearSettings;
        public MetadataUserPage()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
					components.Dispose();
			}

			base.Dispose( disposing );
		}
		protected internal override bool OnSetActive()
		{
			Cursor.Current = Cursors.WaitCursor;
			if (!base.OnSetActive())
				return false;
			// Back and Next are enabled here, and finishing happens only on the pages that follow.
			Wizard.SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
			Wizard.SetCancelText(null);
			Cursor.Current = Cursors.WaitCursor;
            return true;
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetadataUserPage));
			this.m_labelSelectScope = new System.Windows.Forms.Label();
			this.m_radioCurrentUser = new System.Windows.Forms.RadioButton();
			this.m_radioAllUsers = new System.Windows.Forms.RadioButton();
			this.m_radioClearSettings = new System.Windows.Forms.RadioButton();
			this.m_labelClearSettings = new System.Windows.Forms.Label();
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
			// m_labelSelectScope
			// 
			resources.ApplyResources(this.m_labelSelectScope, "m_labelSelectScope");
			this.m_labelSelectScope.Name = "m_labelSelectScope";
			// 
			// m_radioCurrentUser
			// 
			this.m_radioCurrentUser.Checked = true;
			resources.ApplyResources(this.m_radioCurrentUser, "m_radioCurrentUser");
			this.m_radioCurrentUser.Name = "m_radioCurrentUser";
			this.m_radioCurrentUser.TabStop = true;
			// 
			// m_radioAllUsers
			// 
			resources.ApplyResources(this.m_radioAllUsers, "m_radioAllUsers");
			this.m_radioAllUsers.Name = "m_radioAllUsers";
			// 
			// m_radioClearSettings
			// 
			resources.ApplyResources(this.m_radioClearSettings, "m_radioClearSettings");
			this.m_radioClearSettings.Name = "m_radioClearSettings";
			// 
			// m_labelClearSettings
			// 
			resources.ApplyResources(this.m_labelClearSettings, "m_labelClearSettings");
			this.m_labelClearSettings.Name = "m_labelClearSettings";
			// 
			// MetadataUserPage
			// 
			this.Controls.Add(this.m_labelClearSettings);
			this.Controls.Add(this.m_radioClearSettings);
			this.Controls.Add(this.m_radioAllUsers);
			this.Controls.Add(this.m_radioCurrentUser);
			this.Controls.Add(this.m_labelSelectScope);
			this.Name = "MetadataUserPage";
			this.Controls.SetChildIndex(this.m_labelSelectScope, 0);
			this.Controls.SetChildIndex(this.m_radioCurrentUser, 0);
			this.Controls.SetChildIndex(this.m_radioAllUsers, 0);
			this.Controls.SetChildIndex(this.m_radioClearSettings, 0);
			this.Controls.SetChildIndex(this.m_labelClearSettings, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		protected internal override string OnWizardBack()
		{
			return "MainPage";
		}

		protected internal override string OnWizardNext() 
		{
			BaseWizardForm iWiz = ((BaseWizardForm)Wizard);
			MetadataConfiguration config = iWiz.CurrentMetadataConfiguration;
			// The radios are tested in order, and the first one that is checked decides the target
			// page.
			if (m_radioCurrentUser.Checked)
			{
				try
				{
					// If this load throws one of the caught types, the config may hold incomplete
					// or earlier data when MetadataInfoPage opens.
					config.LoadSettings(ConfigFile.CurrentUser);
				}
				catch(System.Xml.XmlException ex)
				{
					StaticMethods.DisplayException(ex);
				}
				catch(System.IO.IOException ex)
				{
					StaticMethods.DisplayException(ex);
				}
				catch(System.Security.SecurityException ex)
				{
					StaticMethods.DisplayException(ex);
				}
				catch(UnauthorizedAccessException ex)
				{
					StaticMethods.DisplayException(ex);
				}
				return "MetadataInfoPage";
			}
			else if (m_radioAllUsers.Checked)
			{
				try
				{
					config.LoadSettings(ConfigFile.AllUsers);
				}
				catch(System.Xml.XmlException ex)
				{
					StaticMethods.DisplayException(ex);
				}
				catch(System.IO.IOException ex)
				{
					StaticMethods.DisplayException(ex);
				}
				catch(System.Security.SecurityException ex)
				{
					StaticMethods.DisplayException(ex);
				}
				catch(UnauthorizedAccessException ex)
				{
					StaticMethods.DisplayException(ex);
				}
				return "MetadataInfoPage";
			}
			else if (m_radioClearSettings.Checked)
			{
				// No settings are loaded for clearing, because the clear page reads file existence
				// from the config itself.
				return "MetadataClearSettingsPage";
			}
			else
				return base.OnWizardNext();
		}
	}
}
