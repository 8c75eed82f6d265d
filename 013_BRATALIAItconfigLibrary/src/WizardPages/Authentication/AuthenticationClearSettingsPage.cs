/*
 * A wizard page that deletes stored authentication settings in up to three scopes: all-users
 * server data, current-user server data and current-user user data. Each time the page is shown,
 * OnSetActive reads the wizard's shared CurrentAuthenticationConfiguration and enables a check box
 * only when that scope is editable and its file exists. OnWizardFinish then runs the delete call
 * for every box that is both enabled and checked. Back returns to "AuthenticationUserPage".
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRATALIA.Itconfig.Library.Utilities.Configuration;
using BRATALIA.Itconfig.Library.Utilities;

using BRATALIA.Itconfig.Library.Forms;
using BRATALIA.Itconfig.Library.WizardDialog;

namespace BRATALIA.Itconfig.Library.WizardPages.Authentication
{
	internal class AuthenticationClearSettingsPage : InteriorWizardPage
	{
		private System.Windows.Forms.CheckBox m_cbCurrentUser;
		private System.Windows.Forms.CheckBox m_cbCurrentServer;
		private System.Windows.Forms.CheckBox m_cbAllUsers;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public AuthenticationClearSettingsPage() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) 
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthenticationClearSettingsPage));
            this.m_cbCurrentUser = new System.Windows.Forms.CheckBox();
            this.m_cbCurrentServer = new System.Windows.Forms.CheckBox();
            this.m_cbAllUsers = new System.Windows.Forms.CheckBox();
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
            // m_cbCurrentUser
            // 
            resources.ApplyResources(this.m_cbCurrentUser, "m_cbCurrentUser");
            this.m_cbCurrentUser.Name = "m_cbCurrentUser";
            // 
            // m_cbCurrentServer
            // 
            resources.ApplyResources(this.m_cbCurrentServer, "m_cbCurrentServer");
            this.m_cbCurrentServer.Name = "m_cbCurrentServer";
            // 
            // m_cbAllUsers
            // 
            resources.ApplyResources(this.m_cbAllUsers, "m_cbAllUsers");
            this.m_cbAllUsers.Name = "m_cbAllUsers";
            // 
            // AuthenticationClearSettingsPage
            // 
            this.Controls.Add(this.m_cbCurrentUser);
            this.Controls.Add(this.m_cbCurrentServer);
            this.Controls.Add(this.m_cbAllUsers);
            this.Name = "AuthenticationClearSettingsPage";
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_cbAllUsers, 0);
            this.Controls.SetChildIndex(this.m_cbCurrentServer, 0);
            this.Controls.SetChildIndex(this.m_cbCurrentUser, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);

		}

		protected internal override bool OnSetActive()
		{
			if(!base.OnSetActive())
			{
				return false;
			}

			BaseWizardForm bwf = ((BaseWizardForm)this.Wizard);
			AuthenticationConfiguration configFile = bwf.CurrentAuthenticationConfiguration;


			// The enabled state is worked out again on every activation, so each box shows the
			// file state at that moment. For example, a user who may edit the all-users scope but
			// has no all-users system file gets a greyed-out m_cbAllUsers.
			if(configFile.IsAllUsersEditable && configFile.AllUsersSystemFileExists)
			{
				this.m_cbAllUsers.Enabled = true;
			}
			else
			{
				this.m_cbAllUsers.Enabled = false;
			}

			// m_cbCurrentServer depends on the current user's system file. m_cbCurrentUser, below,
			// depends on the current user's user file, although both use the same editability
			// flag.
			if(configFile.IsCurrentUserEditable && configFile.CurrentUserSystemFileExists)
			{
				this.m_cbCurrentServer.Enabled = true;
			}
			else
			{
				this.m_cbCurrentServer.Enabled = false;
			}


			if(configFile.IsCurrentUserEditable && configFile.CurrentUserUserFileExists)
			{
				this.m_cbCurrentUser.Enabled = true;
			}
			else
			{
				this.m_cbCurrentUser.Enabled = false;
			}


			this.Wizard.SetFinishText(null);
			// No Next button is offered, because the deletions happen on Finish.
			this.Wizard.SetWizardButtons(WizardButtons.Back | WizardButtons.Finish);

			return true;
		}

		protected internal override string OnWizardBack()
		{
			return "AuthenticationUserPage";
		}

		protected internal override bool OnWizardFinish()
		{
			BaseWizardForm bwf = ((BaseWizardForm)this.Wizard);
			AuthenticationConfiguration configFile = bwf.CurrentAuthenticationConfiguration;

			// Enabled is tested along with Checked, so a box that stays checked after losing its
			// enabled state is ignored. Each scope has its own try block: a failure in one scope
			// is reported and the remaining scopes are still processed.
			if(this.m_cbAllUsers.Enabled && this.m_cbAllUsers.Checked)
			{
				try
				{
					configFile.DeleteAllUsersServerInfo();
					// The box is cleared only after a successful delete, so a box whose deletion
					// failed stays checked.
					this.m_cbAllUsers.Checked = false;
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
			}

			if(this.m_cbCurrentServer.Enabled && this.m_cbCurrentServer.Checked)
			{
				try
				{
					configFile.DeleteCurrentUserServerInfo();
					this.m_cbCurrentServer.Checked = false;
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
			}

			if(this.m_cbCurrentUser.Enabled && this.m_cbCurrentUser.Checked)
			{
				try
				{
					configFile.DeleteCurrentUserUserInfo();
					this.m_cbCurrentUser.Checked = false;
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
			}

			// True is returned even when a deletion raised one of the caught exceptions; the error
			// was already shown to the user.
			return true;
		}
	}
}
