/*
 * Lets the user delete stored metadata settings in three scopes: all-users server info,
 * current-user server info and current-user user info. OnSetActive reads the MetadataConfiguration
 * shared through the wizard form and enables each checkbox only when its scope is editable and its
 * file exists. OnWizardFinish runs the delete for each box that is both enabled and checked, then
 * unchecks it. Errors from each delete are shown to the user without stopping the other deletes.
 * Back leads to MetadataUserPage, which is the page that routes here.
 */
namespace BRATALIA.Itconfig.Library.WizardPages.Metadata
{
	using System;

	using System.Windows.Forms;

	using BRATALIA.Itconfig.Library.Forms;
	using BRATALIA.Itconfig.Library.Utilities;
	using BRATALIA.Itconfig.Library.Utilities.Configuration;
	using BRATALIA.Itconfig.Library.WizardDialog;

	internal class MetadataClearSettingsPage : InteriorWizardPage
	{
		private System.ComponentModel.IContainer components;
        private CheckBox m_cbAllUsers;
        private CheckBox m_cbCurrentServer;
        private CheckBox m_cbCurrentUser;
        public MetadataClearSettingsPage()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}

			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetadataClearSettingsPage));
			this.m_cbAllUsers = new System.Windows.Forms.CheckBox();
			this.m_cbCurrentServer = new System.Windows.Forms.CheckBox();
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
			// m_cbAllUsers
			// 
			resources.ApplyResources(this.m_cbAllUsers, "m_cbAllUsers");
			this.m_cbAllUsers.Name = "m_cbAllUsers";
			// 
			// m_cbCurrentServer
			// 
			resources.ApplyResources(this.m_cbCurrentServer, "m_cbCurrentServer");
			this.m_cbCurrentServer.Name = "m_cbCurrentServer";
			// 
			// m_cbCurrentUser
			// 
			resources.ApplyResources(this.m_cbCurrentUser, "m_cbCurrentUser");
			this.m_cbCurrentUser.Name = "m_cbCurrentUser";
			// 
			// MetadataClearSettingsPage
			// 
			this.Controls.Add(this.m_cbCurrentUser);
			this.Controls.Add(this.m_cbCurrentServer);
			this.Controls.Add(this.m_cbAllUsers);
			this.Name = "MetadataClearSettingsPage";
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_cbAllUsers, 0);
			this.Controls.SetChildIndex(this.m_cbCurrentServer, 0);
			this.Controls.SetChildIndex(this.m_cbCurrentUser, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		protected internal override bool OnSetActive()
		{
			if (!base.OnSetActive())
				return false;

			BaseWizardForm iWiz = ((BaseWizardForm)Wizard);
			MetadataConfiguration config = iWiz.CurrentMetadataConfiguration;

			// The all-users box needs both all-users editability and an existing all-users system
			// file; otherwise it stays disabled for this visit.
			if (config.IsAllUsersEditable && config.AllUsersSystemFileExists)
				m_cbAllUsers.Enabled = true; 
			else
				m_cbAllUsers.Enabled = false; 

			// The current-server and current-user boxes both depend on current-user editability
			// but on different files, so either can be enabled alone.
			if (config.IsCurrentUserEditable && config.CurrentUserSystemFileExists)
				m_cbCurrentServer.Enabled = true; 
			else
				m_cbCurrentServer.Enabled = false; 

			if (config.IsCurrentUserEditable && config.CurrentUserUserFileExists)
				m_cbCurrentUser.Enabled = true; 
			else
				m_cbCurrentUser.Enabled = false; 

			// No Next button is offered, so Finish ends the flow from this page.
			Wizard.SetWizardButtons(WizardButtons.Back | WizardButtons.Finish);
			Wizard.SetFinishText(null);
			return true;
		}
		protected internal override string OnWizardBack()
		{
			return "MetadataUserPage";
		}

		protected internal override bool OnWizardFinish()
		{
			BaseWizardForm iWiz = ((BaseWizardForm)Wizard);
			MetadataConfiguration config = iWiz.CurrentMetadataConfiguration;
			// Testing Enabled as well as Checked means a box left checked from an earlier visit
			// causes no delete if its file or editability is now missing.
			if (m_cbAllUsers.Enabled && m_cbAllUsers.Checked)
			{
				try 
				{
					config.DeleteAllUsersServerInfo();
					// The box is unchecked only after the delete succeeds, so a failed delete
					// leaves it checked for another try.
					m_cbAllUsers.Checked = false;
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
			}

			if (m_cbCurrentServer.Enabled && m_cbCurrentServer.Checked)
			{
				try 
				{
					config.DeleteCurrentUserServerInfo();
					m_cbCurrentServer.Checked = false;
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
			}
			if (m_cbCurrentUser.Enabled && m_cbCurrentUser.Checked)
			{
				try 
				{
					config.DeleteCurrentUserUserInfo();
					m_cbCurrentUser.Checked = false;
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
			}
			// Returns true whether or not any delete failed, because each error has already been
			// shown.
			return true;
		}
	}
}
