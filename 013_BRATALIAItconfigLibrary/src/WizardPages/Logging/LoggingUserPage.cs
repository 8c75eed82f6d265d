/*
 * A logging wizard page that asks whether to configure logging for all users or for the current
 * user. On Next it builds a LoggingConfiguration for the chosen scope and stores it in the
 * wizard's shared CurrentLoggingConfiguration. It then moves to LoggingSettingsPage, which reads
 * that shared object. The Back target depends on the type of wizard hosting the page.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BRATALIA.Itconfig.Library.Forms;
using BRATALIA.Itconfig.Library.Utilities.Configuration;
using BRATALIA.Itconfig.Library.Utilities;
using BRATALIA.Itconfig.Library.WizardDialog;

namespace BRATALIA.Itconfig.Library.WizardPages.Logging
{
	internal class LoggingUserPage : InteriorWizardPage
	{

		/// <summary>
		/// Initializes a new instance of the LoggingUserPage class.
		/// </summary>
		public LoggingUserPage() : base()
		{
			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();
            // All-users is the default scope. It is set again here after InitializeComponent,
            // which also checks it.
            this.m_radioAllUsers.Checked = true;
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

		protected internal override bool OnSetActive()
		{
			// Both Back and Next are always available on this page.
			this.Wizard.SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
			this.Wizard.SetCancelText(null);
				
			return true;
		}

		protected internal override string OnWizardBack()
		{
			// provide different back behavior depending on whether we started here from the Main page 
			// or from the LoggingWizardMainPage
            if (this.Wizard is LoggingWizardForm)
            {
                return "LoggingWizardMainPage";
            }
            else
            {
                return "MainPage";
            }
		}


		/// <summary>
		/// On an XML error the message is shown and the wizard stays on this page. retVal also
		/// stays null when neither radio is checked.
		/// </summary>
		protected internal override string OnWizardNext()
		{
			// Building the configuration can take a moment, so a wait cursor is shown while it
			// runs.
			Cursor.Current = Cursors.WaitCursor;

			BaseWizardForm bwf = ((BaseWizardForm)this.Wizard);
			LoggingConfiguration configFile;
			string retVal = null;

			if(this.m_radioCurrentUser.Checked)
			{
				try
				{
					configFile = new LoggingConfiguration(LoggingConfigFile.CurrentUser);
					// The configuration is stored before navigating so that
					// LoggingSettingsPage.OnSetActive finds it. If the XmlException path is taken,
					// the wizard's previous configuration is left unchanged.
					bwf.CurrentLoggingConfiguration = configFile;
					retVal = "LoggingSettingsPage";
				}
				catch(System.Xml.XmlException ex)
				{
					StaticMethods.DisplayException(ex);
				}
                
			}
			else if(this.m_radioAllUsers.Checked)
			{
				try
				{
					configFile = new LoggingConfiguration(LoggingConfigFile.AllUsers);
					bwf.CurrentLoggingConfiguration = configFile;
					retVal = "LoggingSettingsPage";
				}
                catch (System.Xml.XmlException ex)
                {
					StaticMethods.DisplayException(ex);
				}
			}
			
			return retVal;
		}

		private RadioButton m_radioAllUsers;
		private RadioButton m_radioCurrentUser;
		private Label m_labelSelectScope;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingUserPage));
            this.m_radioAllUsers = new System.Windows.Forms.RadioButton();
            this.m_radioCurrentUser = new System.Windows.Forms.RadioButton();
            this.m_labelSelectScope = new System.Windows.Forms.Label();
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
            // m_radioAllUsers
            // 
            this.m_radioAllUsers.Checked = true;
            resources.ApplyResources(this.m_radioAllUsers, "m_radioAllUsers");
            this.m_radioAllUsers.Name = "m_radioAllUsers";
            this.m_radioAllUsers.TabStop = true;
            // 
            // m_radioCurrentUser
            // 
            resources.ApplyResources(this.m_radioCurrentUser, "m_radioCurrentUser");
            this.m_radioCurrentUser.Name = "m_radioCurrentUser";
            // 
            // m_labelSelectScope
            // 
            resources.ApplyResources(this.m_labelSelectScope, "m_labelSelectScope");
            this.m_labelSelectScope.Name = "m_labelSelectScope";
            // 
            // LoggingUserPage
            // 
            this.Controls.Add(this.m_radioAllUsers);
            this.Controls.Add(this.m_radioCurrentUser);
            this.Controls.Add(this.m_labelSelectScope);
            this.Name = "LoggingUserPage";
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_labelSelectScope, 0);
            this.Controls.SetChildIndex(this.m_radioCurrentUser, 0);
            this.Controls.SetChildIndex(this.m_radioAllUsers, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);

		}

	}
}
