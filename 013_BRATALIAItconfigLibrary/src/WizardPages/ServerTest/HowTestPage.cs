/*
 * Lets the user choose how a server connection is tested: manually, through a logical server using
 * the page's own UserContextUtility, or through explicitly chosen server and user metadata files.
 * OnSetActive prepares that utility, stores it on the wizard form and enables the logical option
 * only when server definitions can be reached. It also copies the user's login when the wizard's
 * login name is still blank. The radio handler enables the file controls, and the combo fills both
 * file boxes from a preset. The Validating handlers record problems in an ErrorProvider, which
 * OnWizardNext reads before it builds a utility from the chosen files and returns the next page's
 * name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

using BRATALIA.AuthenticationService.ClientUserContext;
using BRATALIA.AuthenticationService.SecureStringExtention;
using BRATALIA.Itconfig.Library.Forms;
using BRATALIA.Itconfig.Library.Utilities;
using BRATALIA.Itconfig.Library.Utilities.Configuration;
using BRATALIA.Itconfig.Library.WizardDialog;

namespace BRATALIA.Itconfig.Library.WizardPages.ServerTest
{
    internal class HowTestPage : InteriorWizardPage
    {
        private RadioButton m_radioManual;
        private RadioButton m_radioLogical;
        private OpenFileDialog m_openMetadataFile;
        private TextBox m_txtUserFile;
        private Button m_btnBrowseSystem;
        private Button m_btnBrowseUser;
        private RadioButton m_radioSpecifyFiles;
        private Label m_lblUserFile;
        private System.ComponentModel.IContainer components;
        private TextBox m_txtServerFile;
        private Label m_lblServerFile;
        private ComboBox m_cmbSetFiles;
        private ErrorProvider m_fileErrorProvider;
        private Label m_lblSetFiles;
        /// <summary>
        /// Created on the first activation and reused on later ones; m_radio_CheckedChanged
        /// dereferences it whenever the specify-files radio is checked.
        /// </summary>
        private UserContextUtility m_defaultUserContextUtil;

        public HowTestPage()
        {
            InitializeComponent();

            // One dialog serves both browse buttons, so the directory and file name left by one
            // browse carry over to the next unless the box being browsed names an existing file.
            m_openMetadataFile.CheckFileExists = true;
            m_openMetadataFile.CheckPathExists = true;
            m_openMetadataFile.ValidateNames = true;
            m_openMetadataFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            m_openMetadataFile.Multiselect = false;

            // Index 3 is the entry the selection-changed switch has no case for, so selecting it
            // changes no file names; it is also the entry typing in either box switches back to.
            m_cmbSetFiles.SelectedIndex = 3;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HowTestPage));
            this.m_radioManual = new System.Windows.Forms.RadioButton();
            this.m_radioLogical = new System.Windows.Forms.RadioButton();
            this.m_radioSpecifyFiles = new System.Windows.Forms.RadioButton();
            this.m_openMetadataFile = new System.Windows.Forms.OpenFileDialog();
            this.m_txtUserFile = new System.Windows.Forms.TextBox();
            this.m_lblUserFile = new System.Windows.Forms.Label();
            this.m_btnBrowseUser = new System.Windows.Forms.Button();
            this.m_btnBrowseSystem = new System.Windows.Forms.Button();
            this.m_lblServerFile = new System.Windows.Forms.Label();
            this.m_txtServerFile = new System.Windows.Forms.TextBox();
            this.m_cmbSetFiles = new System.Windows.Forms.ComboBox();
            this.m_lblSetFiles = new System.Windows.Forms.Label();
            this.m_fileErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_fileErrorProvider)).BeginInit();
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
            // m_radioManual
            // 
            this.m_radioManual.Checked = true;
            resources.ApplyResources(this.m_radioManual, "m_radioManual");
            this.m_radioManual.Name = "m_radioManual";
            this.m_radioManual.TabStop = true;
            this.m_radioManual.CheckedChanged += new System.EventHandler(this.m_radio_CheckedChanged);
            // 
            // m_radioLogical
            // 
            resources.ApplyResources(this.m_radioLogical, "m_radioLogical");
            this.m_radioLogical.Name = "m_radioLogical";
            this.m_radioLogical.CheckedChanged += new System.EventHandler(this.m_radio_CheckedChanged);
            // 
            // m_radioSpecifyFiles
            // 
            resources.ApplyResources(this.m_radioSpecifyFiles, "m_radioSpecifyFiles");
            this.m_radioSpecifyFiles.Name = "m_radioSpecifyFiles";
            this.m_radioSpecifyFiles.CheckedChanged += new System.EventHandler(this.m_radio_CheckedChanged);
            // 
            // m_openMetadataFile
            // 
            this.m_openMetadataFile.AddExtension = false;
            // 
            // m_txtUserFile
            // 
            resources.ApplyResources(this.m_txtUserFile, "m_txtUserFile");
            this.m_txtUserFile.Name = "m_txtUserFile";
            this.m_txtUserFile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtFile_KeyPress);
            this.m_txtUserFile.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtUserFile_Validating);
            // 
            // m_lblUserFile
            // 
            resources.ApplyResources(this.m_lblUserFile, "m_lblUserFile");
            this.m_lblUserFile.Name = "m_lblUserFile";
            // 
            // m_btnBrowseUser
            // 
            resources.ApplyResources(this.m_btnBrowseUser, "m_btnBrowseUser");
            this.m_btnBrowseUser.Name = "m_btnBrowseUser";
            this.m_btnBrowseUser.Click += new System.EventHandler(this.m_btnBrowseUser_Click);
            // 
            // m_btnBrowseSystem
            // 
            resources.ApplyResources(this.m_btnBrowseSystem, "m_btnBrowseSystem");
            this.m_btnBrowseSystem.Name = "m_btnBrowseSystem";
            this.m_btnBrowseSystem.Click += new System.EventHandler(this.m_btnBrowseSystem_Click);
            // 
            // m_lblServerFile
            // 
            resources.ApplyResources(this.m_lblServerFile, "m_lblServerFile");
            this.m_lblServerFile.Name = "m_lblServerFile";
            // 
            // m_txtServerFile
            // 
            resources.ApplyResources(this.m_txtServerFile, "m_txtServerFile");
            this.m_txtServerFile.Name = "m_txtServerFile";
            this.m_txtServerFile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtFile_KeyPress);
            this.m_txtServerFile.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtServerFile_Validating);
            // 
            // m_cmbSetFiles
            // 
            this.m_cmbSetFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_cmbSetFiles, "m_cmbSetFiles");
            this.m_cmbSetFiles.Items.AddRange(new object[] {
            resources.GetString("m_cmbSetFiles.Items"),
            resources.GetString("m_cmbSetFiles.Items1"),
            resources.GetString("m_cmbSetFiles.Items2"),
            resources.GetString("m_cmbSetFiles.Items3")});
            this.m_cmbSetFiles.Name = "m_cmbSetFiles";
            this.m_cmbSetFiles.SelectedIndexChanged += new System.EventHandler(this.m_cmbSetFiles_SelectedIndexChanged);
            // 
            // m_lblSetFiles
            // 
            resources.ApplyResources(this.m_lblSetFiles, "m_lblSetFiles");
            this.m_lblSetFiles.Name = "m_lblSetFiles";
            // 
            // m_fileErrorProvider
            // 
            this.m_fileErrorProvider.ContainerControl = this;
            // 
            // HowTestPage
            // 
            this.Controls.Add(this.m_lblSetFiles);
            this.Controls.Add(this.m_txtServerFile);
            this.Controls.Add(this.m_cmbSetFiles);
            this.Controls.Add(this.m_radioSpecifyFiles);
            this.Controls.Add(this.m_radioLogical);
            this.Controls.Add(this.m_radioManual);
            this.Controls.Add(this.m_txtUserFile);
            this.Controls.Add(this.m_lblUserFile);
            this.Controls.Add(this.m_lblServerFile);
            this.Controls.Add(this.m_btnBrowseSystem);
            this.Controls.Add(this.m_btnBrowseUser);
            this.Name = "HowTestPage";
            this.Controls.SetChildIndex(this.m_btnBrowseUser, 0);
            this.Controls.SetChildIndex(this.m_btnBrowseSystem, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_lblServerFile, 0);
            this.Controls.SetChildIndex(this.m_lblUserFile, 0);
            this.Controls.SetChildIndex(this.m_txtUserFile, 0);
            this.Controls.SetChildIndex(this.m_radioManual, 0);
            this.Controls.SetChildIndex(this.m_radioLogical, 0);
            this.Controls.SetChildIndex(this.m_radioSpecifyFiles, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_cmbSetFiles, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_txtServerFile, 0);
            this.Controls.SetChildIndex(this.m_lblSetFiles, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_fileErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Wizard Overrides
        /// <summary>
        /// Called when this page is set to be active among the wizard pages.
        /// </summary>
        /// <Returns>Returns false if the base page refused activation, otherwise true.</Returns>
        /// <Remarks>Derived classes can override this to perform any and all
        /// initialization required when the page is active.</Remarks>
        protected internal override bool OnSetActive()
        {
            // A refusal from the base page is passed straight on, before any state on this page or
            // the wizard is touched.
            if (base.OnSetActive() == false)
            {
                return false;
            }

            BaseWizardForm baseWizardForm = (BaseWizardForm)this.Wizard;

            m_openMetadataFile.Filter = global::BRATALIA.Itconfig.Library.Properties.Resources.IDS_OPENSAVE_FILTER;

            // The same utility is rebound to the current wizard and republished on every
            // activation, so an earlier replacement made in OnWizardNext does not persist when the
            // user comes back to this page.
            if (m_defaultUserContextUtil == null)
            {
                m_defaultUserContextUtil = new UserContextUtility();
            }
            m_defaultUserContextUtil.UIThreadForm = this.Wizard;
            baseWizardForm.CurrentUserContextUtility = m_defaultUserContextUtil;

            baseWizardForm.Cursor = Cursors.WaitCursor;

            BaseWizardForm wizardForm = (BaseWizardForm)this.Wizard;
            MetadataConfiguration currentConfig = wizardForm.CurrentMetadataConfiguration;

            // Check if the user has access to any server defintions
            if (currentConfig.MetadataServerDef != null)
            {
                // The logical option needs both a server definition in the configuration and at
                // least one definition the utility can reach.
                if (m_defaultUserContextUtil.ServerDefinitionsExist() == true)
                {
                    m_radioLogical.Enabled = true;

                    // Populate the username and password with the same login information as the metadata login.
                    // Only do all this if the login name is currently blank.
                    if (currentConfig.MetadataLoginDef.LoginName.Length == 0)
                    {
                        // The password is stored as a plain string taken from the user's secure
                        // password.
                        Login userLogin = m_defaultUserContextUtil.OmrUser;
                        if (userLogin != null)
                        {
                            currentConfig.MetadataLoginDef.LoginName = userLogin.UserID;
                            currentConfig.MetadataLoginDef.Password = userLogin.SecurePassword.ConvertToString();
                        }
                    }
                }
                else
                {
                    // Do not enable the logical server radio button if the user cannot access any metadata server definitions
                    m_radioLogical.Enabled = false;
                    // Checking manual here keeps a previously chosen logical option from staying
                    // selected while it is disabled.
                    m_radioManual.Checked = true;
                }
            }
            else
            {
                // disable the logical server radio if no definitions exist
                m_radioLogical.Enabled = false;
                m_radioManual.Checked = true;
            }

            // Called directly to bring the file controls in line with whichever radio is now
            // checked; the handler does not use its arguments.
            m_radio_CheckedChanged(null, null);

            baseWizardForm.Cursor = Cursors.Default;

            Wizard.SetWizardButtons(WizardButtons.Back | WizardButtons.Next);

            // Set standard Cancel button text.
            Wizard.SetCancelText(null);

            return true;
        }

        /// <summary>
        /// Called when the Next button on the wizard page is pressed
        /// </summary>
        /// <returns>Returns the page that will be active after Next is pressed.</returns>
        protected internal override string OnWizardNext()
        {
            // Runs both Validating handlers so the ErrorProvider holds current results before they
            // are read below; the return value is ignored.
            this.ValidateChildren();

            // Each branch returns the name of the next page; the error paths return null instead
            // of a name.
            if (m_radioManual.Checked == true)
            {
                return "ManualTestPage";
            }
            else if (m_radioSpecifyFiles.Checked == true)
            {
                try
                {
                    Wizard.Cursor = Cursors.WaitCursor;

                    // Only the server box can hold a "no file" error: its validator flags an empty
                    // name while the user validator clears it, so the user file may be left blank.
                    if ((m_fileErrorProvider.GetError(m_txtServerFile).Length > 0) ||
                        (m_fileErrorProvider.GetError(m_txtUserFile).Length > 0))
                    {
                        // Zero means no options; right-alignment and right-to-left reading are
                        // added only when this page is right-to-left.
                        MessageBoxOptions mbOptions = (MessageBoxOptions)0;
                        if (this.RightToLeft == RightToLeft.Yes)
                        {
                            mbOptions = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                        }

                        System.Windows.Forms.MessageBox.Show(this, Library.Properties.Resources.IDS_CORRECTERROR,
                            Library.Properties.Resources.IDS_CORRECTERROR_CAPTION,
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, mbOptions);
                        return null;
                    }

                    // Instantiate a user context util using the new files, and populate the logical server page
                    UserContextUtility loginTestContextUtil = new UserContextUtility();
                    // A new utility is built from the typed files; the page's own utility is left
                    // as it was.
                    loginTestContextUtil.UIThreadForm = this.Wizard;
                    loginTestContextUtil.SetConfigFiles(m_txtServerFile.Text, m_txtUserFile.Text);

                    // Get collection of Server objects
                    if (loginTestContextUtil.ServerDefinitionsExist() == true)
                    {
                        ((BaseWizardForm)Wizard).CurrentUserContextUtility = loginTestContextUtil;
                        return "LogicalHowTestPage";
                    }
                    else
                    {
                        // The identity comes from the new utility, so the message names the user
                        // resolved from the chosen files.
                        string noDefinitionsMessage = "User " +
                            loginTestContextUtil.GetUserContext().ResolvedIdentity +
                            " does not have permission to access any server definitions.";
                        System.Windows.Forms.MessageBox.Show(noDefinitionsMessage, 
                            "No Server Definitions Found",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return null;
                    }
                }
                catch (UserContextException ex)
                {
                    // Only these two exception types are shown and keep the user on this page; any
                    // other type leaves the method.
                    StaticMethods.DisplayException(ex);
                    return null;
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    StaticMethods.DisplayException(ex);
                    return null;
                }
                finally
                {
                    // Runs on every exit from the specify-files branch, including the early
                    // returns, so the wait cursor never outlives this call.
                    Wizard.Cursor = Cursors.Default;
                }
            }
            else
            {
                // The logical path uses the utility published in OnSetActive or by the radio
                // handler.
                return "LogicalHowTestPage";
            }
        }
        #endregion

        /// <summary>
        /// Browses to the system metadata file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnBrowseSystem_Click(object sender, EventArgs e)
        {
            // The dialog is pre-pointed at the current file only when it exists; an empty or
            // missing name keeps the dialog's previous directory.
            if (m_txtServerFile.Text.Length > 0)
            {
                try
                {
                    FileInfo metadataFile = new FileInfo(m_txtServerFile.Text);

                    if (metadataFile.Exists == true)
                    {
                        m_openMetadataFile.InitialDirectory = metadataFile.DirectoryName;
                        m_openMetadataFile.FileName = metadataFile.Name;
                    }
                }
                catch (ArgumentException)
                {
                    // A malformed path opens the dialog as a missing file does; the box's
                    // validation shows the error.
                }
                catch (NotSupportedException)
                {
                    // A colon in the middle of the path: as above.
                }
                catch (System.IO.IOException)
                {
                    throw;
                }
            }

            // Shown with no owner argument, unlike the message boxes on this page.
            DialogResult result = m_openMetadataFile.ShowDialog();

            // if the user clicks cancel, do not change the filename
            if (result != DialogResult.Cancel)
            {
                // Setting Text in code raises no KeyPress, so the combo keeps its current
                // selection; the box is checked again when it next validates.
                m_txtServerFile.Text = m_openMetadataFile.FileName;
            }
        }

        /// <summary>
        /// Browses to the user metadata file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnBrowseUser_Click(object sender, EventArgs e)
        {
            // Same steps as the server browse, applied to the user box; because the dialog is
            // shared, a server browse can set the starting folder here.
            if (m_txtUserFile.Text.Length > 0)
            {
                try
                {
                    FileInfo metadataFile = new FileInfo(m_txtUserFile.Text);

                    if (metadataFile.Exists == true)
                    {
                        m_openMetadataFile.InitialDirectory = metadataFile.DirectoryName;
                        m_openMetadataFile.FileName = metadataFile.Name;
                    }
                }
                catch (ArgumentException)
                {
                    // A malformed path opens the dialog as a missing file does; the box's
                    // validation shows the error.
                }
                catch (NotSupportedException)
                {
                    // A colon in the middle of the path: as above.
                }
                catch (System.IO.IOException)
                {
                    throw;
                }
            }

            DialogResult result = m_openMetadataFile.ShowDialog();

            // if the user clicks cancel, do not change the filename
            if (result != DialogResult.Cancel)
            {
                m_txtUserFile.Text = m_openMetadataFile.FileName;
            }
        }

        /// <summary>
        /// Sets the server and user file names and validates them
        /// </summary>
        /// <param name="serverFile"></param>
        /// <param name="userFile"></param>
        private void UpdateFileNames(string serverFile, string userFile)
        {
            // Assigning Text raises no KeyPress, so the preset chosen in the combo stays selected;
            // ValidateChildren then refreshes the error marks for both new names.
            m_txtServerFile.Text = serverFile;
            m_txtUserFile.Text = userFile;
            this.ValidateChildren();
        }

        // Enables or disables the specify metadata file text boxes and labels
        private void m_radio_CheckedChanged(object sender, EventArgs e)
        {
            // Only the specify-files radio enables the file controls; manual and logical both
            // disable them.
            bool enabled = m_radioSpecifyFiles.Checked;

            if (enabled == true)
            {
                // Choosing the specify-files option republishes the page's own utility, which the
                // combo presets read their file names from.
                m_defaultUserContextUtil.UIThreadForm = this.Wizard;
                BaseWizardForm baseWizardForm = (BaseWizardForm)this.Wizard;
                baseWizardForm.CurrentUserContextUtility = m_defaultUserContextUtil;
            }

            m_txtServerFile.Enabled = enabled;
            m_lblServerFile.Enabled = enabled;
            m_txtUserFile.Enabled = enabled;
            m_lblUserFile.Enabled = enabled;
            m_btnBrowseSystem.Enabled = enabled;
            m_btnBrowseUser.Enabled = enabled;
            m_cmbSetFiles.Enabled = enabled;
            m_lblSetFiles.Enabled = enabled;

            // Errors are cleared when the controls are disabled, so returning to the file option
            // shows no marks until validation runs again.
            if (enabled == false)
            {
                m_fileErrorProvider.Clear();
            }
        }

        private void m_cmbSetFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SuspendLayout();
            int mode = m_cmbSetFiles.SelectedIndex;

            BaseWizardForm baseForm = (BaseWizardForm)Wizard;
            // Casting a null Wizard gives null, so this guard ends the handler early while keeping
            // SuspendLayout and ResumeLayout paired.
            if (baseForm == null)
            {
                this.ResumeLayout();
                return;
            }

            UserContextUtility utility = baseForm.CurrentUserContextUtility;
            if (utility != null)
            {
                ConfigFiles userFiles;
                // Cases 0 to 2 fill both boxes from the utility; index 3 and -1 fall through and
                // leave the typed names alone.
                switch (mode)
                {
                    case 0:
                        userFiles = utility.GetDefaultFiles();
                        UpdateFileNames(userFiles.ServerFile, userFiles.UserFile);
                        break;
                    case 1:
                        userFiles = utility.GetCurrentUserFiles();
                        UpdateFileNames(userFiles.ServerFile, userFiles.UserFile);
                        break;
                    case 2:
                        userFiles = utility.GetAllUserFiles();
                        UpdateFileNames(userFiles.ServerFile, userFiles.UserFile);
                        break;
                }
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// This event handler is used to set the combobox selection to the File Select 
        /// when the user is typing in the user or metadata files
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtFile_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any keystroke in either box switches the combo to index 3, so the typed names are
            // not later overwritten by a preset; since index 3 has no case, the switch itself
            // changes no text.
            m_cmbSetFiles.SelectedIndex = 3;
        }

        /// <summary>
        /// Validates the server file text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtServerFile_Validating(object sender, CancelEventArgs e)
        {
            // The server file is required: an empty box is an error, unlike the user box.
            if (m_txtServerFile.Text.Length == 0)
            {
                m_fileErrorProvider.SetError(m_txtServerFile, Library.Properties.Resources.IDS_NOFILESPECIFIED);
                return;
            }

            try
            {
                FileInfo file = new FileInfo(m_txtServerFile.Text);
                if (StaticMethods.CheckFileExists(file) == true)
                {
                    // An empty message clears the mark, which is the state OnWizardNext tests for
                    // by length.
                    m_fileErrorProvider.SetError(m_txtServerFile, "");
                }
                else
                {
                    m_fileErrorProvider.SetError(m_txtServerFile, Library.Properties.Resources.IDS_FILENOEXIST);
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as an invalid path passed to FileInfo or a failure in the
                // existence check, is shown as the box's error text instead of leaving the
                // handler.
                m_fileErrorProvider.SetError(m_txtServerFile, ex.Message);
            }
        }

        /// <summary>
        /// Validates the user file text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtUserFile_Validating(object sender, CancelEventArgs e)
        {
            // The user file is optional: an empty box clears any earlier mark and skips the
            // existence check.
            if (m_txtUserFile.Text.Length == 0)
            {
                m_fileErrorProvider.SetError(m_txtUserFile, "");
                return;
            }

            try
            {
                FileInfo file = new FileInfo(m_txtUserFile.Text);
                if (StaticMethods.CheckFileExists(file) == true)
                {
                    m_fileErrorProvider.SetError(m_txtUserFile, "");
                }
                else
                {
                    m_fileErrorProvider.SetError(m_txtUserFile, Library.Properties.Resources.IDS_FILENOEXIST);
                }
            }
            catch (Exception ex)
            {
                m_fileErrorProvider.SetError(m_txtUserFile, ex.Message);
            }
        }
    }
}
