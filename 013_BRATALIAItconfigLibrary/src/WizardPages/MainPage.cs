/*
 * Runs a wizard start page that shows client diagnostics, offers a registry cleanup once, and
 * picks the next page from the checked radio button. Each time the page becomes active, it clears
 * the host form's logging, metadata and authentication configurations, fills the read-only
 * diagnostics box and enables only Next. The m_bCleanedUp flag limits the cleanup prompt to the
 * first activation of this page instance. OnWizardNext turns the selected option into a page name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using BRATALIA.Itconfig.Library.Utilities;
using BRATALIA.Itconfig.Library.WizardDialog;
using BRATALIA.Itconfig.Library.Properties;
using BRATALIA.Itconfig.Library.Forms;

namespace BRATALIA.Itconfig.Library.WizardPages {
	/// <summary>
	/// Summary description for MainPage.
	/// </summary>
	internal class MainPage : BRATALIA.Itconfig.Library.WizardDialog.ExteriorWizardPage {

		#region Member Variables

		private System.Windows.Forms.Label	m_labelDescription1;
		private System.Windows.Forms.Label	m_labelDescription2;
		private System.Windows.Forms.RadioButton m_radioTest;
		private System.Windows.Forms.RadioButton m_radioLogging;
		private System.Windows.Forms.RichTextBox	m_textDiagnostics;
		private System.Windows.Forms.RadioButton m_radioMetadata;
		private System.Windows.Forms.RadioButton m_radioAuthentication;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer	components;
		
		/// <summary>
		/// Set after the first activation's check whether cleanup was needed, declined, done or
		/// failed, so later visits to this page skip the prompt.
		/// </summary>
		private	bool    m_bCleanedUp;

		#endregion

		#region Constructors

		public			MainPage() {
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Methods

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPage));
			this.m_labelDescription1 = new System.Windows.Forms.Label();
			this.m_radioTest = new System.Windows.Forms.RadioButton();
			this.m_radioMetadata = new System.Windows.Forms.RadioButton();
			this.m_labelDescription2 = new System.Windows.Forms.Label();
			this.m_radioLogging = new System.Windows.Forms.RadioButton();
			this.m_radioAuthentication = new System.Windows.Forms.RadioButton();
			this.m_textDiagnostics = new System.Windows.Forms.RichTextBox();
			((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			resources.ApplyResources(this.m_titleLabel, "m_titleLabel");
			// 
			// m_watermarkPicture
			// 
			this.m_watermarkPicture.Image = global::BRATALIA.Itconfig.Library.Properties.Resources.wizardSidebar;
			resources.ApplyResources(this.m_watermarkPicture, "m_watermarkPicture");
			// 
			// m_labelDescription1
			// 
			resources.ApplyResources(this.m_labelDescription1, "m_labelDescription1");
			this.m_labelDescription1.Name = "m_labelDescription1";
			// 
			// m_radioTest
			// 
			this.m_radioTest.Checked = true;
			resources.ApplyResources(this.m_radioTest, "m_radioTest");
			this.m_radioTest.Name = "m_radioTest";
			this.m_radioTest.TabStop = true;
			// 
			// m_radioMetadata
			// 
			resources.ApplyResources(this.m_radioMetadata, "m_radioMetadata");
			this.m_radioMetadata.Name = "m_radioMetadata";
			// 
			// m_labelDescription2
			// 
			resources.ApplyResources(this.m_labelDescription2, "m_labelDescription2");
			this.m_labelDescription2.Name = "m_labelDescription2";
			// 
			// m_radioLogging
			// 
			resources.ApplyResources(this.m_radioLogging, "m_radioLogging");
			this.m_radioLogging.Name = "m_radioLogging";
			// 
			// m_radioAuthentication
			// 
			resources.ApplyResources(this.m_radioAuthentication, "m_radioAuthentication");
			this.m_radioAuthentication.Name = "m_radioAuthentication";
			// 
			// m_textDiagnostics
			// 
			this.m_textDiagnostics.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.m_textDiagnostics, "m_textDiagnostics");
			this.m_textDiagnostics.Name = "m_textDiagnostics";
			this.m_textDiagnostics.ReadOnly = true;
			this.m_textDiagnostics.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.m_textDiagnostics_LinkClicked);
			// 
			// MainPage
			// 
			this.Controls.Add(this.m_textDiagnostics);
			this.Controls.Add(this.m_radioAuthentication);
			this.Controls.Add(this.m_radioLogging);
			this.Controls.Add(this.m_labelDescription2);
			this.Controls.Add(this.m_radioMetadata);
			this.Controls.Add(this.m_radioTest);
			this.Controls.Add(this.m_labelDescription1);
			this.Name = "MainPage";
			this.Controls.SetChildIndex(this.m_labelDescription1, 0);
			this.Controls.SetChildIndex(this.m_radioTest, 0);
			this.Controls.SetChildIndex(this.m_radioMetadata, 0);
			this.Controls.SetChildIndex(this.m_labelDescription2, 0);
			this.Controls.SetChildIndex(this.m_radioLogging, 0);
			this.Controls.SetChildIndex(this.m_radioAuthentication, 0);
			this.Controls.SetChildIndex(this.m_textDiagnostics, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_watermarkPicture, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).EndInit();
			this.ResumeLayout(false);

		}
		
		/// <summary>
		/// Method to set wizard settings based on what page this is.
		/// </summary>
		/// <returns>Returns true if OK to advance, false otherwise.</returns>
		protected internal override	bool				OnSetActive() {

			// Update the Exit text
			BaseWizardForm form = (BaseWizardForm)(object)Wizard;
			form.SetCancelText( Resources.IDS_EXIT );

			// Clear out any configurations created by the wizard as we start over.
			form.CurrentLoggingConfiguration        = null;
			// Clearing these on every activation means coming back here discards any configuration
			// built on later pages.
			form.CurrentMetadataConfiguration       = null;
			form.CurrentAuthenticationConfiguration = null;

			GARRETRAClientDiagnostics diagnostics = new GARRETRAClientDiagnostics();

			// Display Diagnostics
			m_textDiagnostics.Text = diagnostics.ClientDiagnostics;

			// Check to see if the Registry needs cleaning
			if (!m_bCleanedUp)
			{
				if (diagnostics.RegistryCleanupNeeded())
				{
					// Registry cleaning may be needed
					DialogResult dr;
					// Zero means no extra options. With right-to-left layout the box is
					// right-aligned and reads right to left, matching the page.
					MessageBoxOptions mbOptions = (MessageBoxOptions)0;
					if (this.RightToLeft == RightToLeft.Yes)
					{
						mbOptions = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
					}
					dr = MessageBox.Show(this, Resources.IDS_OBSKEYS_EXIST,
							Resources.IDS_OBSKEYS_EXIST_TITLE,
							MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
							MessageBoxDefaultButton.Button1,
							mbOptions );
					if (dr == DialogResult.Yes)
					{
						// User has decided to clean the registry
						bool bOk = diagnostics.CleanupRegistry();

						// A failed cleanup only shows an error. The flag below is still set, so
						// the user is not asked again.
						if (!bOk)
						{
							dr = MessageBox.Show(this, Resources.IDS_OBSKEYS_CLEAN_FAILED,
								Resources.IDS_OBSKEYS_CLEAN_FAILED_TITLE,
								MessageBoxButtons.OK, MessageBoxIcon.Error,
								MessageBoxDefaultButton.Button1,
								mbOptions );
						}
					}
				}

				m_bCleanedUp = true;
			}


			 // Only Next is enabled, so there is no Back or Finish from this page.
			 Wizard.SetWizardButtons(WizardButtons.Next);
			return true;
		}

		/// <summary>
		/// Method that is called when the wizard is advanced from this page.
		/// </summary>
		/// <returns>Returns the name of the next wizard page.</returns>
		protected internal override	string				OnWizardNext() {
			
			// The wait cursor covers the load of whichever page is returned.
			Cursor.Current = Cursors.WaitCursor;

			// The checks run in this order. The designer starts with m_radioTest checked, and if
			// no option is checked the method returns null.
			if (m_radioMetadata.Checked) {
				return "MetadataUserPage";

			} else if (m_radioTest.Checked) {
				return "HowTestPage";
			
			} else if (m_radioLogging.Checked) {
				return "LoggingUserPage";

			} else if (m_radioAuthentication.Checked) {
				return "AuthenticationUserPage";
			}
			return null;
		}

		#endregion

		#region Event Handlers
		private void m_textDiagnostics_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			try 
			{
				// The link text is passed as the argument to iexplore.exe. ArgumentException and
				// Win32Exception are shown in a DisplayExceptionForm, and any other exception
				// propagates.
				System.Diagnostics.Process.Start("iexplore.exe", e.LinkText);
			}
			catch( ArgumentException ex ) 
			{
				DisplayExceptionForm form = new DisplayExceptionForm( ex );
				form.ShowDialog();
			}
			catch( Win32Exception ex ) 
			{
				DisplayExceptionForm form = new DisplayExceptionForm( ex );
				form.ShowDialog();
			}
		}
		#endregion
	}
}
