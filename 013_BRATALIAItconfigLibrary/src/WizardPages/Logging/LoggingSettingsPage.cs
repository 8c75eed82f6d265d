/*
 * Offers actions on the logging configuration that the wizard already loaded for one scope: edit
 * the current file, load default settings, re-enable a disabled file, or disable logging.
 * OnSetActive works out per-scope flags from the shared CurrentLoggingConfiguration and passes
 * them to UpdateDisplay. UpdateDisplay enables the radios, stores file paths in the two links and
 * preselects a radio. ConfigureButtons shows Next or Finish depending on which radio is checked,
 * and every CheckedChanged event calls it again. OnWizardNext carries out load-default and enable
 * before going on to the appenders page, and OnWizardFinish carries out disable.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Security;
using System.Xml;
using BRATALIA.Itconfig.Library.Utilities.Configuration;
using BRATALIA.Itconfig.Library.Utilities;
using BRATALIA.Itconfig.Library.Forms;
using BRATALIA.Itconfig.Library.WizardDialog;
using BRATALIA.Itconfig.Library.Properties;

namespace BRATALIA.Itconfig.Library.WizardPages.Logging
{
	internal class LoggingSettingsPage : InteriorWizardPage
	{
		/// <summary>
		/// Initializes a new instance of the LoggingSettingsPage class.
		/// </summary>
		public LoggingSettingsPage() : base()
		{ 
			// Required for Windows.Forms Class Composition Designer support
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

		protected internal override bool OnSetActive()
		{
			Cursor.Current = Cursors.WaitCursor;
			this.Wizard.SetFinishText(null);
			
			LoggingConfiguration config = ((BaseWizardForm)this.Wizard).CurrentLoggingConfiguration;

			// Only the AllUsers and CurrentUser scopes are handled. For any other LoadedConfigFile
			// value the method returns false and the page refuses to activate.
			if(config.LoadedConfigFile == LoggingConfigFile.AllUsers) //all users
			{
				// Editing the current file needs that file to exist and be editable. Re-enabling
				// needs the disabled file to exist, and load-default needs editability only. For
				// example, an editable scope with only a disabled file gives edit=false,
				// enable=true and loadDefault=true.
				bool enableEditCurrent = config.AllUsersFileExists && config.AllUsersIsEditable;
				bool enableEnableLogging = config.AllUsersDisabledFileExists && config.AllUsersIsEditable;
				bool enableLoadDefault = config.AllUsersIsEditable;
				string currentPath = config.AllUsersFileName;
				string disabledPath = config.AllUsersDisabledFileName;

				this.UpdateDisplay(enableEditCurrent, enableEnableLogging, config.AllUsersFileExists, config.AllUsersDisabledFileExists, enableLoadDefault, currentPath, disabledPath);
			}
			else if(config.LoadedConfigFile == LoggingConfigFile.CurrentUser) //current user
			{
				bool enableEditCurrent = config.CurrentUserFileExists && config.CurrentUserIsEditable;
				bool enableEnableLogging = config.CurrentUserDisabledFileExists && config.CurrentUserIsEditable;
				bool enableLoadDefault = config.CurrentUserIsEditable;
				string currentPath = config.CurrentUserFileName;
				string disabledPath = config.CurrentUserDisabledFileName;
		
				this.UpdateDisplay(enableEditCurrent, enableEnableLogging, config.CurrentUserFileExists, config.CurrentUserDisabledFileExists, enableLoadDefault, currentPath, disabledPath);
			}
			else
			{
				return false;
			}

			return true;
		}

		private RadioButton m_radioEditCurrent;
		private RadioButton m_radioEnable;
		private RadioButton m_radioDisable;



		private System.ComponentModel.IContainer components;

		private LinkLabel m_lnkViewCurrent;
		private LinkLabel m_lnkViewDisabled;
		private RadioButton m_radioLoadDefault;

		/// <summary>
		/// The disable radio reuses the edit-current flag, so it is available only when the current
		/// file exists and is editable.
		/// </summary>
		private void UpdateDisplay(bool enableEditCurrent, bool enableEnableLogging, bool enableViewCurrent, bool enableViewDisabled, bool enableLoadDefault, string currentPath, string disabledPath)
		{
			this.m_radioEditCurrent.Enabled = enableEditCurrent;
			this.m_lnkViewCurrent.Enabled = enableViewCurrent;
			// The links are cleared before one is added, so each link holds a single entry that
			// spans its whole text. That entry carries the path as LinkData, which m_LinkClicked
			// reads.
			this.m_lnkViewCurrent.Links.Clear();
			this.m_lnkViewCurrent.Links.Add(0, m_lnkViewCurrent.Text.Length, currentPath);
			this.m_radioLoadDefault.Enabled = enableLoadDefault;

			this.m_radioDisable.Enabled = enableEditCurrent;
			this.m_radioEnable.Enabled = enableEnableLogging;
			this.m_lnkViewDisabled.Enabled = enableViewDisabled;
			this.m_lnkViewDisabled.Links.Clear();
			this.m_lnkViewDisabled.Links.Add(0, m_lnkViewDisabled.Text.Length, disabledPath);

			// Preselection priority is edit-current, then enable, then load-default, then nothing.
			// In the example above (edit=false, enable=true), Enable is checked and the Next
			// button appears.
			if(enableEditCurrent)
			{
				SetCheckedRadioButtons(true, false, false, false);
			}
			else if(enableEnableLogging)
			{
				SetCheckedRadioButtons(false, false, false, true);
			}
			else if(enableLoadDefault)
			{
				SetCheckedRadioButtons(false, true, false, false);
			}
			else
			{
				SetCheckedRadioButtons(false, false, false, false);
			}

			// Setting the radios raises CheckedChanged, which already calls ConfigureButtons. This
			// final call still sets the buttons when no Checked value changed.
			this.ConfigureButtons();
		}

		private void ConfigureButtons()
		{
			// Disable, or no selection at all, leaves only Finish. The other three choices
			// continue through Next.
			if(this.m_radioEditCurrent.Checked || this.m_radioLoadDefault.Checked || this.m_radioEnable.Checked)
			{
				this.Wizard.SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
			}
			else
			{
				this.Wizard.SetWizardButtons(WizardButtons.Back | WizardButtons.Finish);
			}
		}

		private void SetCheckedRadioButtons(bool editCurrentChecked, bool loadDefaultChecked, bool disableChecked, bool enableChecked)
		{
			m_radioEditCurrent.Checked = editCurrentChecked;
			m_radioLoadDefault.Checked = loadDefaultChecked;
			m_radioDisable.Checked = disableChecked;
			m_radioEnable.Checked = enableChecked;
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingSettingsPage));
            this.m_radioEditCurrent = new System.Windows.Forms.RadioButton();
            this.m_radioLoadDefault = new System.Windows.Forms.RadioButton();
            this.m_radioEnable = new System.Windows.Forms.RadioButton();
            this.m_radioDisable = new System.Windows.Forms.RadioButton();
            this.m_lnkViewCurrent = new System.Windows.Forms.LinkLabel();
            this.m_lnkViewDisabled = new System.Windows.Forms.LinkLabel();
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
            // m_radioEditCurrent
            // 
            resources.ApplyResources(this.m_radioEditCurrent, "m_radioEditCurrent");
            this.m_radioEditCurrent.Name = "m_radioEditCurrent";
            this.m_radioEditCurrent.CheckedChanged += new System.EventHandler(this.m_CheckedChanged);
            // 
            // m_radioLoadDefault
            // 
            resources.ApplyResources(this.m_radioLoadDefault, "m_radioLoadDefault");
            this.m_radioLoadDefault.Name = "m_radioLoadDefault";
            this.m_radioLoadDefault.CheckedChanged += new System.EventHandler(this.m_CheckedChanged);
            // 
            // m_radioEnable
            // 
            resources.ApplyResources(this.m_radioEnable, "m_radioEnable");
            this.m_radioEnable.Name = "m_radioEnable";
            this.m_radioEnable.CheckedChanged += new System.EventHandler(this.m_CheckedChanged);
            // 
            // m_radioDisable
            // 
            resources.ApplyResources(this.m_radioDisable, "m_radioDisable");
            this.m_radioDisable.Name = "m_radioDisable";
            this.m_radioDisable.CheckedChanged += new System.EventHandler(this.m_CheckedChanged);
            // 
            // m_lnkViewCurrent
            // 
            resources.ApplyResources(this.m_lnkViewCurrent, "m_lnkViewCurrent");
            this.m_lnkViewCurrent.Name = "m_lnkViewCurrent";
            this.m_lnkViewCurrent.TabStop = true;
            this.m_lnkViewCurrent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_LinkClicked);
            // 
            // m_lnkViewDisabled
            // 
            resources.ApplyResources(this.m_lnkViewDisabled, "m_lnkViewDisabled");
            this.m_lnkViewDisabled.Name = "m_lnkViewDisabled";
            this.m_lnkViewDisabled.TabStop = true;
            this.m_lnkViewDisabled.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_LinkClicked);
            // 
            // LoggingSettingsPage
            // 
            this.Controls.Add(this.m_lnkViewDisabled);
            this.Controls.Add(this.m_lnkViewCurrent);
            this.Controls.Add(this.m_radioDisable);
            this.Controls.Add(this.m_radioEnable);
            this.Controls.Add(this.m_radioLoadDefault);
            this.Controls.Add(this.m_radioEditCurrent);
            this.Name = "LoggingSettingsPage";
            this.Controls.SetChildIndex(this.m_radioEditCurrent, 0);
            this.Controls.SetChildIndex(this.m_radioLoadDefault, 0);
            this.Controls.SetChildIndex(this.m_radioEnable, 0);
            this.Controls.SetChildIndex(this.m_radioDisable, 0);
            this.Controls.SetChildIndex(this.m_lnkViewCurrent, 0);
            this.Controls.SetChildIndex(this.m_lnkViewDisabled, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);

		}


		protected internal override string OnWizardBack()
		{
			return "LoggingUserPage";
		}


		protected internal override string OnWizardNext()
		{
			// Edit-current changes no files and goes straight to the appenders page.
			if(this.m_radioEditCurrent.Checked)
			{
				return "LoggingAppendersPage";
			}


			LoggingConfiguration config = ((BaseWizardForm)this.Wizard).CurrentLoggingConfiguration;
			LoggingConfigFile selectedConfig = config.LoadedConfigFile;

			if(this.m_radioLoadDefault.Checked)
			{
				// The result starts as Yes, so the overwrite prompt appears only when a current,
				// editable file exists, which is exactly when the edit radio is enabled.
				DialogResult result = DialogResult.Yes;

				if(m_radioEditCurrent.Enabled)
				{
					// Prompt the user to overwrite the current file.
					
					//
					// Create MessageBoxOptions object that will allow
					// the message box text to be localized.
					//
					MessageBoxOptions msgOptions = ( MessageBoxOptions )0;
					// For a right-to-left form, the message box is right-aligned and uses RTL
					// reading order.
					if( RightToLeft == RightToLeft.Yes )
					{
						// This form is set to RightToLeft.  Set RightAlign and RtlReading
						msgOptions = MessageBoxOptions.RightAlign |
									 MessageBoxOptions.RtlReading;
					}

					result = MessageBox.Show(this,Resources.IDS_OVERWRITE_CURRENT,Resources.IDS_OVERWRITE_CURRENT_TITLE,MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,msgOptions);

					if(result == DialogResult.No)
					{
						// Returning null keeps the wizard on this page, so the user can pick
						// another option.
						return null;
					}
				}
	
				if(this.m_radioLoadDefault.Checked && result == DialogResult.Yes)
				{
					try
					{
						config.LoadGARRETRADefaultSettings();

						// An enabled Enable radio means a disabled file existed. That file is
						// deleted for the loaded scope after the defaults are loaded.
						if(this.m_radioEnable.Enabled)
						{
							if(selectedConfig == LoggingConfigFile.CurrentUser)
							{
								FileInfo disabledFile = new FileInfo(config.CurrentUserDisabledFileName);
								disabledFile.Delete();
							}
							else if(selectedConfig == LoggingConfigFile.AllUsers)
							{
								FileInfo disabledFile = new FileInfo(config.AllUsersDisabledFileName);
								disabledFile.Delete();
							}
						}
						
					}
					catch(UnauthorizedAccessException error)
					{
						// Every failure in the load-default path goes through
						// DisplayExceptionNoPageChange. It shows the error, turns off the
						// load-default option and stays on the page.
						return this.DisplayExceptionNoPageChange(error);
					}
					catch(FileNotFoundException error)
					{
						return this.DisplayExceptionNoPageChange(error);
					}
					catch(IOException error)
					{
						return this.DisplayExceptionNoPageChange(error);
					}
					catch(SecurityException error)
					{
						return this.DisplayExceptionNoPageChange(error);
					}
					catch(XmlException error)
					{
						return this.DisplayExceptionNoPageChange(error);
					}
					catch(NullReferenceException error)							
					{
                        // A NullReferenceException while loading the defaults is wrapped in an
                        // ApplicationException with the no-default and reinstall messages. The
                        // original exception is kept as the inner exception.
                        ApplicationException ex = new ApplicationException(Resources.IDS_LOGGING_NODEFAULT + "  " + Resources.ERR_REINSTALL_CLIENT, error);
						return this.DisplayExceptionNoPageChange(ex);
					}
				}
			}
			else if(this.m_radioEnable.Checked)
			{
				try
				{
					config.EnableLoggingConfiguration(selectedConfig);

					// After the file is enabled, a fresh LoggingConfiguration for the same scope
					// replaces the wizard's shared instance, so later pages work with a newly
					// built object.
					LoggingConfiguration tempConfig = new LoggingConfiguration(selectedConfig);
					((BaseWizardForm)this.Wizard).CurrentLoggingConfiguration = tempConfig;
					config = null;

				}
				catch(LoggingConfigurationFileException error)
				{
					StaticMethods.DisplayException(error);
					// If the exception names a file to delete, that file is removed and the
					// view-disabled link is turned off. Either way, the enable radio is disabled
					// and the wizard stays on this page.
					if(error.FileToDelete != null)
					{
						FileInfo tempFile = new FileInfo(error.FileToDelete);
						tempFile.Delete();
						m_lnkViewDisabled.Enabled = false;
					}
					this.m_radioEnable.Enabled = false;
					return null;
				}
				catch(UnauthorizedAccessException error)
				{
					return this.DisplayExceptionNoPageChange(error);
				}
				catch(IOException error)
				{
					return this.DisplayExceptionNoPageChange(error);
				}
				catch(SecurityException error)
				{
					return this.DisplayExceptionNoPageChange(error);
				}
				catch(XmlException error)
				{
					return this.DisplayExceptionNoPageChange(error);
				}
			}

			// A successful load-default or enable also ends up at the appenders page.
			return("LoggingAppendersPage"); //Continue on to the selection appenders page...
		}

		protected internal override bool OnWizardFinish()
		{
			// Only the disable choice does any work on Finish; otherwise control goes straight to
			// the base implementation.
			if(m_radioDisable.Checked)
			{
				LoggingConfiguration config = ((BaseWizardForm)this.Wizard).CurrentLoggingConfiguration;
				LoggingConfigFile selectedConfig = config.LoadedConfigFile;
				
				try
				{
					// If disabling fails, the error is shown and false is returned without calling
					// the base method.
					config.DisableLoggingConfiguration(selectedConfig);
				}
				catch(UnauthorizedAccessException error)
				{
					StaticMethods.DisplayException(error);
					return false;
				}
				catch(IOException error)
				{
					StaticMethods.DisplayException(error);
					return false;
				}
				catch(SecurityException error)
				{
					StaticMethods.DisplayException(error);
					return false;				
				}


				MessageBoxOptions msgOptions = ( MessageBoxOptions )0;
				if( RightToLeft == RightToLeft.Yes )
				{
					// This form is set to RightToLeft.  Set RightAlign and RtlReading
					msgOptions = MessageBoxOptions.RightAlign |
						MessageBoxOptions.RtlReading;
				}

				// The disabled and restart messages are joined into one text. Afterwards the
				// wizard's shared logging configuration is set to null.
				MessageBox.Show(this, Resources.IDS_LOGGING_DISABLED + Resources.IDS_LOGGING_RESTART, Resources.IDS_LOGGING_DISABLED_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, msgOptions);
				((BaseWizardForm)this.Wizard).CurrentLoggingConfiguration = null;
				
			}

			return base.OnWizardFinish();
		}

		private void m_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The path stored in the clicked link's LinkData is passed to Process.Start.
			Process.Start((string)e.Link.LinkData);
		}

		private void m_CheckedChanged(object sender, EventArgs e)
		{
			this.ConfigureButtons();
		}

		/// <summary>
		/// Called after a failed action. It disables and unchecks load-default so the same action
		/// cannot be retried, recomputes the buttons and returns null, which keeps the wizard on
		/// this page.
		/// </summary>
		private string DisplayExceptionNoPageChange(Exception ex)
		{
			StaticMethods.DisplayException(ex);
			this.m_radioLoadDefault.Enabled = false;
			this.m_radioLoadDefault.Checked = false;
			
			this.ConfigureButtons();
			
			return(null);
		}
	}
}
