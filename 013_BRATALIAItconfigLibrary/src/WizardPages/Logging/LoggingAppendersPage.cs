/*
 * Lets the user edit the appenders of the wizard's LoggingConfiguration: add, delete, rename,
 * change type, and set the options for each type. OnSetActive loads the configuration from the
 * wizard form, or creates a new all-users one, and fills the appender list box with the appender
 * names. Selecting a name makes that appender m_currentAppender, and UpdateDisplay copies its
 * fields into the controls and shows the option panel for its type. Edits go back through
 * Validating and TextChanged handlers, and a type change rebuilds the appender in the same slot.
 * The code relies on list-box positions matching m_logConfig.Appenders positions.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using BRATALIA.Itconfig.Library.Forms;
using BRATALIA.Itconfig.Library.Utilities.Configuration;
using BRATALIA.Itconfig.Library.WizardDialog;
using PropResources = BRATALIA.Itconfig.Library.Properties.Resources;

namespace BRATALIA.Itconfig.Library.WizardPages.Logging
{
    internal class LoggingAppendersPage : InteriorWizardPage
    {
        /// <summary>
        /// Captions for the two ARM select buttons. OnSetActive loads them from resources and
        /// UpdateButtons swaps them by direction.
        /// </summary>
        string m_strAdd;
        string m_strAddAll;
        string m_strRemove;
        string m_strRemoveAll;

        #region Members

        private Button m_btnFilters;
        private GroupBox m_grpEventLog;
        private Label m_lblType;
        private TextBox m_txtLayout;
        private Label m_lblLayout;
        private Button m_btnNew;
        private TextBox m_txtEventSource;
        private Label m_lblAppenders;
        private ListBox m_lstAppenders;
        private ComboBox m_cmbAppenderType;
        private Panel m_pnlEventLog;
        private Label m_lblSource;
        private Label m_lblFile;
        private Button m_btnBrowse;
        private CheckBox m_cbAppend;
        private CheckBox m_cbMinimalLock;
        private Panel m_pnlFile;
        private Panel m_pnlRollingFile;
        private TextBox m_txtFilename;
        private TextBox m_txtRollSize;
        private ComboBox m_cmbRollSuffix;
        private TextBox m_txtMaxSizeRollBackups;
        private Label m_lblMaxLogFileSize;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The appender the editor is showing. It is null when the list is empty or the last
        /// appender was deleted, and every handler checks it before writing.
        /// </summary>
        private Appender m_currentAppender;

        private Label m_lblMaxNumLogFiles;
        /// <summary>
        /// The configuration being edited. OnSetActive takes it from the wizard form and
        /// OnWizardNext hands it back.
        /// </summary>
        private LoggingConfiguration m_logConfig;
        private ErrorProvider m_errorProvider;
        private TextBox m_txtAppenderName;
        private Label m_lblName;
        private SaveFileDialog m_saveFileDialog;
        private Panel m_pnlARMAppender;
        private Label label1;
        private TextBox m_txtAgent;
        private Button m_btnBrowseSystem;
        private OpenFileDialog m_openFileDialog;
        private Label label3;
        private TextBox m_txtGroupName;
        private Label label2;
        private TextBox m_txtAppName;
        private GroupBox groupBox1;
        private ListBox m_lstSelected;
        private ListBox m_lstAvailable;
        private Label m_lblSelected;
        private Button m_btnSelectAll;
        private Button m_btnSelect;
        private Label label4;
        private ToolTip m_toolTip;
        private CheckBox m_cbTranFlag;
        /// <summary>
        /// Direction for the ARM reference buttons: true moves names from m_lstAvailable to
        /// m_lstSelected, false moves them back.
        /// </summary>
        bool m_bAvailableSelected;
        #endregion

        #region Public Members

        public LoggingAppendersPage()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        #endregion

        #region Protected Members

        /// <summary>
        /// Disposes the components container that owns the error provider and tooltip, then lets
        /// the base page dispose the rest.
        /// </summary>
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
        private Button m_btnDelete;
        #endregion

        #region Windows Members

        #region Windows Form Designer generated code

        #region InitializeComponent

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingAppendersPage));
            this.m_btnFilters = new System.Windows.Forms.Button();
            this.m_grpEventLog = new System.Windows.Forms.GroupBox();
            this.m_lblName = new System.Windows.Forms.Label();
            this.m_txtAppenderName = new System.Windows.Forms.TextBox();
            this.m_cmbAppenderType = new System.Windows.Forms.ComboBox();
            this.m_lblType = new System.Windows.Forms.Label();
            this.m_txtLayout = new System.Windows.Forms.TextBox();
            this.m_lblLayout = new System.Windows.Forms.Label();
            this.m_pnlARMAppender = new System.Windows.Forms.Panel();
            this.m_cbTranFlag = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_lstAvailable = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_lstSelected = new System.Windows.Forms.ListBox();
            this.m_lblSelected = new System.Windows.Forms.Label();
            this.m_btnSelectAll = new System.Windows.Forms.Button();
            this.m_btnSelect = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtGroupName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtAppName = new System.Windows.Forms.TextBox();
            this.m_btnBrowseSystem = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtAgent = new System.Windows.Forms.TextBox();
            this.m_pnlEventLog = new System.Windows.Forms.Panel();
            this.m_lblSource = new System.Windows.Forms.Label();
            this.m_txtEventSource = new System.Windows.Forms.TextBox();
            this.m_pnlFile = new System.Windows.Forms.Panel();
            this.m_pnlRollingFile = new System.Windows.Forms.Panel();
            this.m_lblMaxLogFileSize = new System.Windows.Forms.Label();
            this.m_txtMaxSizeRollBackups = new System.Windows.Forms.TextBox();
            this.m_lblMaxNumLogFiles = new System.Windows.Forms.Label();
            this.m_txtRollSize = new System.Windows.Forms.TextBox();
            this.m_cmbRollSuffix = new System.Windows.Forms.ComboBox();
            this.m_cbMinimalLock = new System.Windows.Forms.CheckBox();
            this.m_cbAppend = new System.Windows.Forms.CheckBox();
            this.m_btnBrowse = new System.Windows.Forms.Button();
            this.m_txtFilename = new System.Windows.Forms.TextBox();
            this.m_lblFile = new System.Windows.Forms.Label();
            this.m_btnNew = new System.Windows.Forms.Button();
            this.m_lblAppenders = new System.Windows.Forms.Label();
            this.m_lstAppenders = new System.Windows.Forms.ListBox();
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.m_btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.m_grpEventLog.SuspendLayout();
            this.m_pnlARMAppender.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_pnlEventLog.SuspendLayout();
            this.m_pnlFile.SuspendLayout();
            this.m_pnlRollingFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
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
            // m_btnFilters
            // 
            resources.ApplyResources(this.m_btnFilters, "m_btnFilters");
            this.m_btnFilters.Name = "m_btnFilters";
            this.m_btnFilters.Click += new System.EventHandler(this.m_btnFilters_Click);
            // 
            // m_grpEventLog
            // 
            this.m_grpEventLog.Controls.Add(this.m_lblName);
            this.m_grpEventLog.Controls.Add(this.m_txtAppenderName);
            this.m_grpEventLog.Controls.Add(this.m_cmbAppenderType);
            this.m_grpEventLog.Controls.Add(this.m_lblType);
            this.m_grpEventLog.Controls.Add(this.m_txtLayout);
            this.m_grpEventLog.Controls.Add(this.m_lblLayout);
            this.m_grpEventLog.Controls.Add(this.m_btnFilters);
            this.m_grpEventLog.Controls.Add(this.m_pnlARMAppender);
            this.m_grpEventLog.Controls.Add(this.m_pnlEventLog);
            this.m_grpEventLog.Controls.Add(this.m_pnlFile);
            resources.ApplyResources(this.m_grpEventLog, "m_grpEventLog");
            this.m_grpEventLog.Name = "m_grpEventLog";
            this.m_grpEventLog.TabStop = false;
            // 
            // m_lblName
            // 
            resources.ApplyResources(this.m_lblName, "m_lblName");
            this.m_lblName.Name = "m_lblName";
            // 
            // m_txtAppenderName
            // 
            resources.ApplyResources(this.m_txtAppenderName, "m_txtAppenderName");
            this.m_txtAppenderName.Name = "m_txtAppenderName";
            this.m_txtAppenderName.TextChanged += new System.EventHandler(this.m_txtAppenderName_TextChanged);
            this.m_txtAppenderName.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtAppenderName_Validating);
            // 
            // m_cmbAppenderType
            // 
            this.m_cmbAppenderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_cmbAppenderType, "m_cmbAppenderType");
            this.m_cmbAppenderType.Items.AddRange(new object[] {
            resources.GetString("m_cmbAppenderType.Items"),
            resources.GetString("m_cmbAppenderType.Items1"),
            resources.GetString("m_cmbAppenderType.Items2"),
            resources.GetString("m_cmbAppenderType.Items3"),
            resources.GetString("m_cmbAppenderType.Items4")});
            this.m_cmbAppenderType.Name = "m_cmbAppenderType";
            this.m_cmbAppenderType.SelectedIndexChanged += new System.EventHandler(this.m_cmbAppenderType_SelectedIndexChanged);
            // 
            // m_lblType
            // 
            resources.ApplyResources(this.m_lblType, "m_lblType");
            this.m_lblType.Name = "m_lblType";
            // 
            // m_txtLayout
            // 
            resources.ApplyResources(this.m_txtLayout, "m_txtLayout");
            this.m_txtLayout.Name = "m_txtLayout";
            this.m_txtLayout.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtLayout_Validating);
            // 
            // m_lblLayout
            // 
            resources.ApplyResources(this.m_lblLayout, "m_lblLayout");
            this.m_lblLayout.Name = "m_lblLayout";
            // 
            // m_pnlARMAppender
            // 
            this.m_pnlARMAppender.Controls.Add(this.m_cbTranFlag);
            this.m_pnlARMAppender.Controls.Add(this.groupBox1);
            this.m_pnlARMAppender.Controls.Add(this.label3);
            this.m_pnlARMAppender.Controls.Add(this.m_txtGroupName);
            this.m_pnlARMAppender.Controls.Add(this.label2);
            this.m_pnlARMAppender.Controls.Add(this.m_txtAppName);
            this.m_pnlARMAppender.Controls.Add(this.m_btnBrowseSystem);
            this.m_pnlARMAppender.Controls.Add(this.label1);
            this.m_pnlARMAppender.Controls.Add(this.m_txtAgent);
            resources.ApplyResources(this.m_pnlARMAppender, "m_pnlARMAppender");
            this.m_pnlARMAppender.Name = "m_pnlARMAppender";
            // 
            // m_cbTranFlag
            // 
            resources.ApplyResources(this.m_cbTranFlag, "m_cbTranFlag");
            this.m_cbTranFlag.Name = "m_cbTranFlag";
            this.m_cbTranFlag.UseVisualStyleBackColor = true;
            this.m_cbTranFlag.Validating += new System.ComponentModel.CancelEventHandler(this.m_cbTranFlag_Validating);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_lstAvailable);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_lstSelected);
            this.groupBox1.Controls.Add(this.m_lblSelected);
            this.groupBox1.Controls.Add(this.m_btnSelectAll);
            this.groupBox1.Controls.Add(this.m_btnSelect);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // m_lstAvailable
            // 
            resources.ApplyResources(this.m_lstAvailable, "m_lstAvailable");
            this.m_lstAvailable.Name = "m_lstAvailable";
            this.m_lstAvailable.Enter += new System.EventHandler(this.m_lstAvailable_Enter);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // m_lstSelected
            // 
            resources.ApplyResources(this.m_lstSelected, "m_lstSelected");
            this.m_lstSelected.Name = "m_lstSelected";
            this.m_lstSelected.Enter += new System.EventHandler(this.m_lstSelected_Enter);
            // 
            // m_lblSelected
            // 
            resources.ApplyResources(this.m_lblSelected, "m_lblSelected");
            this.m_lblSelected.Name = "m_lblSelected";
            // 
            // m_btnSelectAll
            // 
            resources.ApplyResources(this.m_btnSelectAll, "m_btnSelectAll");
            this.m_btnSelectAll.Name = "m_btnSelectAll";
            this.m_btnSelectAll.Click += new System.EventHandler(this.m_btnSelectAll_Click);
            // 
            // m_btnSelect
            // 
            resources.ApplyResources(this.m_btnSelect, "m_btnSelect");
            this.m_btnSelect.Name = "m_btnSelect";
            this.m_btnSelect.Click += new System.EventHandler(this.m_btnSelect_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // m_txtGroupName
            // 
            resources.ApplyResources(this.m_txtGroupName, "m_txtGroupName");
            this.m_txtGroupName.Name = "m_txtGroupName";
            this.m_txtGroupName.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtGroupName_Validating);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // m_txtAppName
            // 
            resources.ApplyResources(this.m_txtAppName, "m_txtAppName");
            this.m_txtAppName.Name = "m_txtAppName";
            this.m_txtAppName.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtAppName_Validating);
            // 
            // m_btnBrowseSystem
            // 
            resources.ApplyResources(this.m_btnBrowseSystem, "m_btnBrowseSystem");
            this.m_btnBrowseSystem.Name = "m_btnBrowseSystem";
            this.m_btnBrowseSystem.Click += new System.EventHandler(this.m_btnBrowseSystem_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_txtAgent
            // 
            resources.ApplyResources(this.m_txtAgent, "m_txtAgent");
            this.m_txtAgent.Name = "m_txtAgent";
            this.m_txtAgent.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtAgent_Validating);
            // 
            // m_pnlEventLog
            // 
            this.m_pnlEventLog.Controls.Add(this.m_lblSource);
            this.m_pnlEventLog.Controls.Add(this.m_txtEventSource);
            resources.ApplyResources(this.m_pnlEventLog, "m_pnlEventLog");
            this.m_pnlEventLog.Name = "m_pnlEventLog";
            // 
            // m_lblSource
            // 
            resources.ApplyResources(this.m_lblSource, "m_lblSource");
            this.m_lblSource.Name = "m_lblSource";
            // 
            // m_txtEventSource
            // 
            resources.ApplyResources(this.m_txtEventSource, "m_txtEventSource");
            this.m_txtEventSource.Name = "m_txtEventSource";
            this.m_txtEventSource.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtEventSource_Validating);
            // 
            // m_pnlFile
            // 
            this.m_pnlFile.Controls.Add(this.m_pnlRollingFile);
            this.m_pnlFile.Controls.Add(this.m_cbMinimalLock);
            this.m_pnlFile.Controls.Add(this.m_cbAppend);
            this.m_pnlFile.Controls.Add(this.m_btnBrowse);
            this.m_pnlFile.Controls.Add(this.m_txtFilename);
            this.m_pnlFile.Controls.Add(this.m_lblFile);
            resources.ApplyResources(this.m_pnlFile, "m_pnlFile");
            this.m_pnlFile.Name = "m_pnlFile";
            // 
            // m_pnlRollingFile
            // 
            this.m_pnlRollingFile.Controls.Add(this.m_lblMaxLogFileSize);
            this.m_pnlRollingFile.Controls.Add(this.m_txtMaxSizeRollBackups);
            this.m_pnlRollingFile.Controls.Add(this.m_lblMaxNumLogFiles);
            this.m_pnlRollingFile.Controls.Add(this.m_txtRollSize);
            this.m_pnlRollingFile.Controls.Add(this.m_cmbRollSuffix);
            resources.ApplyResources(this.m_pnlRollingFile, "m_pnlRollingFile");
            this.m_pnlRollingFile.Name = "m_pnlRollingFile";
            // 
            // m_lblMaxLogFileSize
            // 
            resources.ApplyResources(this.m_lblMaxLogFileSize, "m_lblMaxLogFileSize");
            this.m_lblMaxLogFileSize.Name = "m_lblMaxLogFileSize";
            // 
            // m_txtMaxSizeRollBackups
            // 
            resources.ApplyResources(this.m_txtMaxSizeRollBackups, "m_txtMaxSizeRollBackups");
            this.m_txtMaxSizeRollBackups.Name = "m_txtMaxSizeRollBackups";
            this.m_txtMaxSizeRollBackups.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtMaxSizeRollBackups_Validating);
            // 
            // m_lblMaxNumLogFiles
            // 
            resources.ApplyResources(this.m_lblMaxNumLogFiles, "m_lblMaxNumLogFiles");
            this.m_lblMaxNumLogFiles.Name = "m_lblMaxNumLogFiles";
            // 
            // m_txtRollSize
            // 
            resources.ApplyResources(this.m_txtRollSize, "m_txtRollSize");
            this.m_txtRollSize.Name = "m_txtRollSize";
            this.m_txtRollSize.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtRollSize_Validating);
            // 
            // m_cmbRollSuffix
            // 
            this.m_cmbRollSuffix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_cmbRollSuffix, "m_cmbRollSuffix");
            this.m_cmbRollSuffix.Items.AddRange(new object[] {
            resources.GetString("m_cmbRollSuffix.Items"),
            resources.GetString("m_cmbRollSuffix.Items1"),
            resources.GetString("m_cmbRollSuffix.Items2")});
            this.m_cmbRollSuffix.Name = "m_cmbRollSuffix";
            this.m_cmbRollSuffix.Validating += new System.ComponentModel.CancelEventHandler(this.m_cmbRollSuffix_Validating);
            // 
            // m_cbMinimalLock
            // 
            resources.ApplyResources(this.m_cbMinimalLock, "m_cbMinimalLock");
            this.m_cbMinimalLock.Name = "m_cbMinimalLock";
            this.m_cbMinimalLock.Validating += new System.ComponentModel.CancelEventHandler(this.m_cbMinimalLock_Validating);
            // 
            // m_cbAppend
            // 
            resources.ApplyResources(this.m_cbAppend, "m_cbAppend");
            this.m_cbAppend.Name = "m_cbAppend";
            this.m_cbAppend.Validating += new System.ComponentModel.CancelEventHandler(this.m_cbAppend_Validating);
            // 
            // m_btnBrowse
            // 
            resources.ApplyResources(this.m_btnBrowse, "m_btnBrowse");
            this.m_btnBrowse.Name = "m_btnBrowse";
            this.m_btnBrowse.Click += new System.EventHandler(this.m_btnBrowse_Click);
            // 
            // m_txtFilename
            // 
            resources.ApplyResources(this.m_txtFilename, "m_txtFilename");
            this.m_txtFilename.Name = "m_txtFilename";
            this.m_txtFilename.TextChanged += new System.EventHandler(this.m_txtFilename_TextChanged);
            this.m_txtFilename.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtFilename_Validating);
            // 
            // m_lblFile
            // 
            resources.ApplyResources(this.m_lblFile, "m_lblFile");
            this.m_lblFile.Name = "m_lblFile";
            // 
            // m_btnNew
            // 
            resources.ApplyResources(this.m_btnNew, "m_btnNew");
            this.m_btnNew.Name = "m_btnNew";
            this.m_btnNew.Click += new System.EventHandler(this.m_btnNew_Click);
            // 
            // m_lblAppenders
            // 
            resources.ApplyResources(this.m_lblAppenders, "m_lblAppenders");
            this.m_lblAppenders.Name = "m_lblAppenders";
            // 
            // m_lstAppenders
            // 
            resources.ApplyResources(this.m_lstAppenders, "m_lstAppenders");
            this.m_lstAppenders.Name = "m_lstAppenders";
            this.m_lstAppenders.SelectedIndexChanged += new System.EventHandler(this.m_lstAppenders_SelectedIndexChanged);
            // 
            // m_errorProvider
            // 
            this.m_errorProvider.ContainerControl = this;
            resources.ApplyResources(this.m_errorProvider, "m_errorProvider");
            // 
            // m_saveFileDialog
            // 
            this.m_saveFileDialog.DefaultExt = "TXT";
            resources.ApplyResources(this.m_saveFileDialog, "m_saveFileDialog");
            this.m_saveFileDialog.OverwritePrompt = false;
            // 
            // m_openFileDialog
            // 
            this.m_openFileDialog.AddExtension = false;
            this.m_openFileDialog.DefaultExt = "dll";
            resources.ApplyResources(this.m_openFileDialog, "m_openFileDialog");
            // 
            // m_btnDelete
            // 
            resources.ApplyResources(this.m_btnDelete, "m_btnDelete");
            this.m_btnDelete.Name = "m_btnDelete";
            this.m_btnDelete.Click += new System.EventHandler(this.m_btnDelete_Click);
            // 
            // LoggingAppendersPage
            // 
            this.Controls.Add(this.m_lstAppenders);
            this.Controls.Add(this.m_grpEventLog);
            this.Controls.Add(this.m_btnDelete);
            this.Controls.Add(this.m_btnNew);
            this.Controls.Add(this.m_lblAppenders);
            this.Name = "LoggingAppendersPage";
            this.Controls.SetChildIndex(this.m_lblAppenders, 0);
            this.Controls.SetChildIndex(this.m_btnNew, 0);
            this.Controls.SetChildIndex(this.m_btnDelete, 0);
            this.Controls.SetChildIndex(this.m_grpEventLog, 0);
            this.Controls.SetChildIndex(this.m_lstAppenders, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.m_grpEventLog.ResumeLayout(false);
            this.m_grpEventLog.PerformLayout();
            this.m_pnlARMAppender.ResumeLayout(false);
            this.m_pnlARMAppender.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.m_pnlEventLog.ResumeLayout(false);
            this.m_pnlEventLog.PerformLayout();
            this.m_pnlFile.ResumeLayout(false);
            this.m_pnlFile.PerformLayout();
            this.m_pnlRollingFile.ResumeLayout(false);
            this.m_pnlRollingFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #endregion
        #region Designer Methods
        /// <summary>
        /// Panels are updated first. The appender is only rebuilt when the combo index differs from
        /// the current appender's type, so UpdateDisplay setting the combo to the appender's own
        /// type does not loop back into ReplaceAppender. Index -1, which UpdateDisplay sets for
        /// unsupported appenders, is also skipped. For example, a FileAppender (type 1) changed to
        /// index 2 becomes a RollingFileAppender that keeps the name, layout and file fields.
        /// </summary>
        private void m_cmbAppenderType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ConfigureAppenderOptionPanels();
            if (m_currentAppender != null)
            {
                if (m_cmbAppenderType.SelectedIndex != (int)m_currentAppender.AppenderType
                    && m_cmbAppenderType.SelectedIndex != -1)
                {
                    ReplaceAppender();
                }
            }
            else
            {
                // With no current appender, any selection builds a new appender into the selected
                // slot.
                ReplaceAppender();
            }
        }
        #endregion

        #region Private

        /// <summary>
        /// Maps combo index to panels: 0 event log, 1 file, 2 rolling file, 3 none, 4 ARM. A
        /// disabled combo hides all panels. An enabled combo at index -1 matches no branch and
        /// leaves the panels unchanged.
        /// </summary>
        private void ConfigureAppenderOptionPanels()
        {
            if (!m_cmbAppenderType.Enabled)
                ConfigureAppenderOptionPanels(false, false, false, false);
            else if (m_cmbAppenderType.SelectedIndex == 0)
                ConfigureAppenderOptionPanels(true, false, false, false);
            else if (m_cmbAppenderType.SelectedIndex == 1)
                ConfigureAppenderOptionPanels(false, true, false, false);
            else if (m_cmbAppenderType.SelectedIndex == 2)
                ConfigureAppenderOptionPanels(false, false, true, false);
            else if (m_cmbAppenderType.SelectedIndex == 3)
                ConfigureAppenderOptionPanels(false, false, false, false);
            else if (m_cmbAppenderType.SelectedIndex == 4)
                ConfigureAppenderOptionPanels(false, false, false, true);
        }

        /// <summary>
        /// Shows only the requested panels. The layout box is disabled for ARM because
        /// CreateAppender passes no layout to ARMAppender.
        /// </summary>
        private void ConfigureAppenderOptionPanels(bool showEventLog, bool showFileAppender,
                                                   bool showRollingFileAppender, bool showArmAppender)
        {
            m_pnlEventLog.Visible = showEventLog;
            m_pnlRollingFile.Visible = showRollingFileAppender;
            m_pnlFile.Visible = showFileAppender;
            m_pnlARMAppender.Visible = showArmAppender;

            m_txtLayout.Enabled = !showArmAppender;
            m_lblLayout.Enabled = !showArmAppender;
            // The rolling-file panel sits inside m_pnlFile, so the file panel must also be visible
            // for it to show. This overrides the assignment above.
            if (showRollingFileAppender) m_pnlFile.Visible = true;
        }

        #endregion

        #region Designer Methods
        /// <summary>
        /// Picks the first free name: "appender", then "appender2" through "appender255". If the
        /// list holds "appender" and "appender2", the result is "appender3". When all are taken,
        /// nothing is added.
        /// </summary>
        private void m_btnNew_Click(object sender, System.EventArgs e)
        {
            string newName = null;

            if (!m_lstAppenders.Items.Contains("appender"))
            {
                newName = "appender";
            }
            else
            {
                for (int appenderNum = 2; appenderNum < 256; appenderNum++)
                {
                    if (!m_lstAppenders.Items.Contains("appender" + appenderNum.ToString()))
                    {
                        newName = "appender" + appenderNum.ToString();

                        break;
                    }
                }
            }

            if (newName != null)
            {
                // Selecting the new item raises m_lstAppenders_SelectedIndexChanged, which finds
                // no appender with this name and creates one from the current controls.
                int newItemIndex = m_lstAppenders.Items.Add(newName);
                m_lstAppenders.SelectedIndex = newItemIndex;
            }
        }

        /// <summary>
        /// Creates an appender from the values of the text fields in
        /// the wizard.
        /// </summary>
        /// <returns>The newly created appender.</returns>
        private Appender CreateAppender()
        {
            // Builds an appender from the current control values under the selected list name. A
            // combo index of -1, or any index without a case, returns null.
            Appender newAppender = null;
            int appenderType = m_cmbAppenderType.SelectedIndex;
            switch (appenderType)
            {
                case 0:
                    newAppender = new EventLogAppender((string)m_lstAppenders.SelectedItem,
                        m_txtLayout.Text, m_txtEventSource.Text);
                    break;
                case 1:
                    newAppender = new FileAppender((string)m_lstAppenders.SelectedItem,
                        m_txtLayout.Text, m_txtFilename.Text, m_cbAppend.Checked,
                        m_cbMinimalLock.Checked);
                    break;
                case 2:
                    // The maximum size is the size text joined to the suffix item. For example,
                    // "10" with suffix "MB" gives "10MB", which UpdateDisplay later splits again.
                    newAppender = new RollingFileAppender((string)m_lstAppenders.SelectedItem,
                        m_txtLayout.Text, m_txtFilename.Text, m_cbAppend.Checked,
                        m_cbMinimalLock.Checked, m_txtRollSize.Text + m_cmbRollSuffix.SelectedItem,
                        m_txtMaxSizeRollBackups.Text);
                    break;
                case 3:
                    newAppender = new AspNetTraceAppender((string)m_lstAppenders.SelectedItem,
                        m_txtLayout.Text);
                    break;

                case 4:
                    {
                        newAppender = new ARMAppender((string)m_lstAppenders.SelectedItem,
                            m_txtAgent.Text, m_txtAppName.Text,
                            m_txtGroupName.Text, m_cbTranFlag.Checked, (ArrayList)null);

                        // The ARM references are taken from the names now in m_lstSelected.
                        ARMAppender arm = newAppender as ARMAppender;
                        foreach (string name in m_lstSelected.Items)
                            arm.AppenderRefs.Add(name);
                    }
                    break;
            }
            return newAppender;
        }

        /// <summary>
        /// Replaces the current appender with a new appender with the
        /// same name and settings as the current appender. The time that
        /// this method is useful is when the type of appender changes and
        /// all of the current settings still need to be applied.
        /// </summary>
        private void ReplaceAppender()
        {
            // Writes into m_logConfig.Appenders at the list box's selected index, which depends on
            // both collections staying in the same order.
            Appender newAppender = CreateAppender();
            int appenderIndex = m_lstAppenders.SelectedIndex;
            m_logConfig.Appenders[appenderIndex] = newAppender;

            m_currentAppender = newAppender;

            UpdateDisplay();
        }

        /// <summary>
        /// Drives the controls from m_currentAppender in one of three states: no appender,
        /// unsupported appender, or a supported type with its panel filled.
        /// </summary>
        private void UpdateDisplay()
        {
            if (m_currentAppender != null)
            {
                // Unsupported appenders show only their name, and every editing control is
                // disabled.
                if (m_currentAppender.AppenderType == AppenderType.UnsupportedAppender)
                {
                    m_txtAppenderName.Text = m_currentAppender.Name;

                    m_btnDelete.Enabled = false;
                    m_btnFilters.Enabled = false;
                    m_txtAppenderName.Enabled = false;
                    m_txtLayout.Enabled = false;
                    // Setting -1 raises the combo handler while the combo is still enabled. No
                    // panel branch matches and no replacement happens. Disabling the combo next
                    // lets ConfigureAppenderOptionPanels hide every panel.
                    m_cmbAppenderType.SelectedIndex = -1;
                    m_cmbAppenderType.Enabled = false;

                    ConfigureAppenderOptionPanels();
                }
                else
                {
                    m_btnDelete.Enabled = true;
                    m_btnFilters.Enabled = true;
                    m_txtAppenderName.Enabled = true;
                    m_txtLayout.Enabled = true;
                    m_cmbAppenderType.DropDownStyle = ComboBoxStyle.DropDownList;
                    m_cmbAppenderType.Enabled = true;

                    // This raises the combo handler, which sets the panels but does not replace
                    // the appender because the index equals its type.
                    m_cmbAppenderType.SelectedIndex = (int)m_currentAppender.AppenderType;
                    m_txtLayout.Text = m_currentAppender.PatternLayout;
                    m_txtAppenderName.Text = m_currentAppender.Name;

                    ConfigureAppenderOptionPanels();

                    switch (m_currentAppender.AppenderType)
                    {
                        case AppenderType.EventLogAppender:
                            {
                                string eventSource =
                                    ((EventLogAppender)m_currentAppender).EventSource;
                                // A null or empty event source is replaced by the resource
                                // default. The chained assignment stores the default in both the
                                // appender and the text box.
                                if (eventSource != null && eventSource.Length > 0)
                                {
                                    m_txtEventSource.Text = eventSource;
                                }
                                else
                                {
                                    m_txtEventSource.Text = ((EventLogAppender)m_currentAppender).
                                        EventSource = PropResources.IDS_GARRETRA;
                                }
                            }
                            break;
                        case AppenderType.FileAppender:
                            {
                                FileAppender fileAppender = (FileAppender)m_currentAppender;

                                m_txtFilename.Text = fileAppender.FileName;
                                m_cbAppend.Checked = fileAppender.AppendToFile;
                                m_cbMinimalLock.Checked = fileAppender.UseMinimalLocking;
                            }

                            break;
                        case AppenderType.RollingFileAppender:
                            {
                                RollingFileAppender rollingFileAppender =
                                    (RollingFileAppender)m_currentAppender;

                                m_txtFilename.Text = rollingFileAppender.FileName;
                                m_cbAppend.Checked = rollingFileAppender.AppendToFile;
                                m_cbMinimalLock.Checked = rollingFileAppender.UseMinimalLocking;

                                string maximumFileSize = rollingFileAppender.MaximumFileSize;
                                if (maximumFileSize != null && maximumFileSize.Length > 0)
                                {
                                    // Picks the suffix from the last two characters. Any other
                                    // ending selects suffix index 0.
                                    if (maximumFileSize.EndsWith("KB"))
                                        m_cmbRollSuffix.SelectedItem = "KB";
                                    else if (maximumFileSize.EndsWith("MB"))
                                        m_cmbRollSuffix.SelectedItem = "MB";
                                    else if (maximumFileSize.EndsWith("GB"))
                                        m_cmbRollSuffix.SelectedItem = "GB";
                                    else
                                        m_cmbRollSuffix.SelectedIndex = 0;

                                    // Keeps everything but the last two characters as the number,
                                    // so "10MB" shows "10".
                                    m_txtRollSize.Text = maximumFileSize.Substring(0, maximumFileSize.Length - 2);
                                }
                                else
                                {
                                    // With no stored size, the designer's default text for the
                                    // size box and suffix index 1 are used.
                                    ResourceManager res = new ResourceManager(typeof(LoggingAppendersPage));
                                    m_txtRollSize.Text = res.GetString("m_txtRollSize.Text");
                                    m_cmbRollSuffix.SelectedIndex = 1;
                                }

                                string maxSizeRollBackups =
                                    rollingFileAppender.MaxSizeRollBackups;
                                if (maxSizeRollBackups != null && maxSizeRollBackups.Length > 0)
                                {
                                    m_txtMaxSizeRollBackups.Text = maxSizeRollBackups;
                                }
                                else
                                {
                                    ResourceManager res = new ResourceManager(typeof(LoggingAppendersPage));
                                    m_txtMaxSizeRollBackups.Text = res.GetString("m_txtMaxSizeRollBackups.Text");
                                }

                                // Clears error marks that an earlier appender's bad input may have
                                // left on these boxes.
                                m_errorProvider.SetError(m_txtRollSize, String.Empty);
                                m_errorProvider.SetError(m_txtMaxSizeRollBackups, String.Empty);
                            }
                            break;
                        case AppenderType.ARMAppender:
                            {
                                ARMAppender arm = m_currentAppender as ARMAppender;
                                m_txtAgent.Text = arm.Agent;
                                m_txtAppName.Text = arm.AppName;
                                m_txtGroupName.Text = arm.GroupName;
                                m_cbTranFlag.Checked = arm.TranFlags;


                                m_lstSelected.Items.Clear();
                                m_lstAvailable.Items.Clear();

                                // Sorts every other appender into the two lists. A name found in
                                // arm.AppenderRefs goes to m_lstSelected, and the rest go to
                                // m_lstAvailable. The appender being shown is excluded by name.
                                bool isReferenced = false;
                                // for each appender in logconfig
                                foreach (Appender list_item in m_logConfig.Appenders)
                                {
                                    // skip the one being displayed
                                    if (list_item.Name != m_currentAppender.Name)
                                    {
                                        isReferenced = false;

                                        // for each appenderref in this appender
                                        foreach (string appenderRef in arm.AppenderRefs)
                                        {
                                            if (list_item.Name == appenderRef)
                                            {
                                                m_lstSelected.Items.Add(list_item.Name);
                                                isReferenced = true;
                                            }
                                        }

                                        if (!isReferenced)
                                            m_lstAvailable.Items.Add(list_item.Name);
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            else
            {
                // With no appender, editing is disabled and all option panels are hidden.
                m_btnDelete.Enabled = false;
                m_btnFilters.Enabled = false;
                m_txtAppenderName.Enabled = false;
                m_txtLayout.Enabled = false;
                m_cmbAppenderType.Enabled = false;

                ConfigureAppenderOptionPanels(false, false, false, false);
            }
        }

        #endregion

        #region Protected

        /// <summary>
        /// Returns false without loading anything if the base page refuses activation.
        /// </summary>
        protected internal override bool OnSetActive()
        {
            if (!base.OnSetActive())
                return false;

            m_strAdd = PropResources.IDS_ADD;
            m_strAddAll = PropResources.IDS_ADDALL;
            m_strRemove = PropResources.IDS_REMOVE;
            m_strRemoveAll = PropResources.IDS_REMOVEALL;

            m_toolTip.SetToolTip(this.m_txtLayout, PropResources.IDS_LOG4NETSITE_TOOLTIP);

            Wizard.SetWizardButtons(WizardButtons.Back | WizardButtons.Next);

            BaseWizardForm wizardForm = (BaseWizardForm)Wizard;
            // A configuration stored by a previous visit is reused, so edits survive going back
            // and forward.
            m_logConfig = wizardForm.CurrentLoggingConfiguration;
            if (m_logConfig == null)
            {
                m_logConfig = new LoggingConfiguration(LoggingConfigFile.AllUsers);
            }
            m_lstAppenders.Items.Clear();
            foreach (Appender appender in m_logConfig.Appenders)
            {
                m_lstAppenders.Items.Add(appender.Name);
            }

            // This is set before the first selection, so UpdateDisplay can overwrite it from a
            // rolling-file appender.
            m_cmbRollSuffix.SelectedIndex = 1;            // default sufix is MB

            if (m_lstAppenders.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which loads and displays the
                // first appender. An empty list gets UpdateDisplay called directly with null
                // instead.
                m_lstAppenders.SelectedIndex = 0;
            }
            else
            {
                m_currentAppender = null;
                UpdateDisplay();
            }

            return true;
        }

        protected internal override string OnWizardNext()
        {
            BaseWizardForm wizardForm = (BaseWizardForm)Wizard;
            // Stores the edited configuration on the form so the loggers page sees the same
            // appenders.
            wizardForm.CurrentLoggingConfiguration = m_logConfig;

            return "LoggingLoggersPage";
        }

        /// <summary>
        /// m_logConfig is not written back on this path; only OnWizardNext stores it.
        /// </summary>
        protected internal override String OnWizardBack()
        {
            return "LoggingSettingsPage";
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Edits the current appender's filters in a modal dialog. UpdateDisplay disables this
        /// button when there is no appender or it is unsupported.
        /// </summary>
        private void m_btnFilters_Click(object sender, EventArgs e)
        {
            FiltersForm filterForm = new FiltersForm(m_currentAppender);
            filterForm.ShowDialog();
        }

        private void m_lstAppenders_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_lstAppenders.Items.Count > 0 && m_lstAppenders.SelectedIndex >= 0)
            {
                string selectedName = (string)m_lstAppenders.SelectedItem;
                // Looks up the appender by name, so list names must match appender names.
                int appenderIndex = m_logConfig.Appenders.GetIndexOf(selectedName);
                if (appenderIndex == -1)
                {
                    // A name with no appender comes from m_btnNew_Click, so an appender is built
                    // from the controls and added at the end, matching the list item's position.
                    // If CreateAppender returns null, setting the combo to 0 raises its handler.
                    // With no current appender, that handler replaces the selected slot with an
                    // event log appender.
                    m_currentAppender = CreateAppender();
                    m_logConfig.Appenders.Add(m_currentAppender);

                    if (m_currentAppender == null)
                        m_cmbAppenderType.SelectedIndex = 0;
                }
                else
                {
                    m_currentAppender = m_logConfig.Appenders[appenderIndex];
                }

                UpdateDisplay();
            }
        }

        private void m_txtAppenderName_Validating(object sender, CancelEventArgs e)
        {
            if (m_currentAppender != null)
            {
                // Renames the appender and its list entry together, so the name lookup on
                // selection still finds it.
                m_currentAppender.Name = m_txtAppenderName.Text;

                int selectedIndex = m_lstAppenders.SelectedIndex;
                m_lstAppenders.Items[selectedIndex] = m_txtAppenderName.Text;
            }
        }

        private void m_txtLayout_Validating(object sender, CancelEventArgs e)
        {
            if (m_currentAppender != null)
            {
                // Copies the layout text into the appender when focus leaves the box.
                m_currentAppender.PatternLayout = m_txtLayout.Text;
            }
        }

        private void m_txtFilename_Validating(object sender, CancelEventArgs e)
        {
            // Applies to any appender that is a FileAppender. The TextChanged handler below writes
            // the same value on each keystroke.
            if (m_currentAppender != null && m_currentAppender is FileAppender)
            {
                ((FileAppender)m_currentAppender).FileName = m_txtFilename.Text;
            }
        }

        private void m_txtRollSize_Validating(Object sender, CancelEventArgs e)
        {
            if (m_currentAppender != null && m_currentAppender is RollingFileAppender)
            {
                try
                {
                    // Parses only to check that the text is an integer in the current culture.
                    // "abc" raises FormatException and "99999999999" raises OverflowException.
                    // Either shows the message beside the box and leaves MaximumFileSize
                    // unchanged. Cancel is not set, so focus can still leave.
                    int.Parse(m_txtRollSize.Text, CultureInfo.CurrentCulture);
                    m_errorProvider.SetError(m_txtRollSize, String.Empty);
                }
                catch (FormatException ex)
                {
                    m_errorProvider.SetError(m_txtRollSize, ex.Message);
                    return;
                }
                catch (OverflowException ex)
                {
                    m_errorProvider.SetError(m_txtRollSize, ex.Message);
                    return;
                }
                ((RollingFileAppender)m_currentAppender).MaximumFileSize =
                    m_txtRollSize.Text + m_cmbRollSuffix.SelectedItem;
            }
        }

        /// <summary>
        /// A suffix change rebuilds the same combined size string, so the size text is checked
        /// again. Any error is shown on the size box, not the combo.
        /// </summary>
        private void m_cmbRollSuffix_Validating(Object sender, CancelEventArgs e)
        {
            if (m_currentAppender != null && m_currentAppender is RollingFileAppender)
            {
                try
                {
                    int.Parse(m_txtRollSize.Text, CultureInfo.CurrentCulture);
                    m_errorProvider.SetError(m_txtRollSize, String.Empty);
                }
                catch (FormatException ex)
                {
                    m_errorProvider.SetError(m_txtRollSize, ex.Message);
                    return;
                }
                catch (OverflowException ex)
                {
                    m_errorProvider.SetError(m_txtRollSize, ex.Message);
                    return;
                }
                ((RollingFileAppender)m_currentAppender).MaximumFileSize =
                    m_txtRollSize.Text + m_cmbRollSuffix.SelectedItem;
            }
        }

        /// <summary>
        /// Checked as an integer like the size, but stored on the appender as text.
        /// </summary>
        private void m_txtMaxSizeRollBackups_Validating(object sender, CancelEventArgs e)
        {
            if (m_currentAppender != null && m_currentAppender is RollingFileAppender)
            {
                try
                {
                    int.Parse(m_txtMaxSizeRollBackups.Text, CultureInfo.CurrentCulture);
                    m_errorProvider.SetError(m_txtMaxSizeRollBackups, String.Empty);
                }
                catch (FormatException ex)
                {
                    m_errorProvider.SetError(m_txtMaxSizeRollBackups,
                        ex.Message);
                    return;
                }
                catch (OverflowException ex)
                {
                    m_errorProvider.SetError(m_txtMaxSizeRollBackups,
                        ex.Message);
                    return;
                }
                ((RollingFileAppender)m_currentAppender).MaxSizeRollBackups =
                    m_txtMaxSizeRollBackups.Text;
            }
        }

        /// <summary>
        /// Checkbox states are copied into the appender when focus leaves the checkbox.
        /// </summary>
        private void m_cbAppend_Validating(object sender, CancelEventArgs e)
        {
            if (m_currentAppender != null && m_currentAppender is FileAppender)
            {
                ((FileAppender)m_currentAppender).AppendToFile = m_cbAppend.Checked;
            }
        }

        private void m_cbMinimalLock_Validating(object sender, CancelEventArgs e)
        {
            if (m_currentAppender != null && m_currentAppender is FileAppender)
            {
                ((FileAppender)m_currentAppender).UseMinimalLocking = m_cbMinimalLock.Checked;
            }
        }

        /// <summary>
        /// Copies the event source when focus leaves. UpdateDisplay fills an empty source with the
        /// default the next time the appender is shown.
        /// </summary>
        private void m_txtEventSource_Validating(object sender, CancelEventArgs e)
        {
            if (m_currentAppender != null && m_currentAppender is EventLogAppender)
            {
                ((EventLogAppender)m_currentAppender).EventSource = m_txtEventSource.Text;
            }
        }

        /// <summary>
        /// Removes the selected appender's name from every ARM appender's references and every
        /// logger's references, then from the configuration and the list. Each inner loop removes
        /// one match and breaks, so enumeration does not continue over the changed list.
        /// </summary>
        private void m_btnDelete_Click(object sender, EventArgs e)
        {
            // get index
            int index = m_lstAppenders.SelectedIndex;

            // get appendername
            string nameToRemove = (string)m_lstAppenders.Items[index];

            // remove appender from ARM appenders appenderRefs
            foreach (Appender appender in m_logConfig.Appenders)
            {
                if (appender is ARMAppender)
                {
                    foreach (string appenderRef in ((ARMAppender)appender).AppenderRefs)
                    {
                        if (appenderRef.Equals(nameToRemove))
                        {
                            ((ARMAppender)appender).AppenderRefs.Remove(appenderRef);
                            break;
                        }
                    }
                }
            }

            // remove appender from loggers
            foreach (LoggerBase logger in m_logConfig.Loggers)
            {
                foreach (string name in logger.AppenderRefs)
                {
                    if (name.Equals(nameToRemove))
                    {
                        logger.AppenderRefs.Remove(name);
                        break;
                    }
                }
            }

            if (index < 0)
                return;

            // if this is the only item, clear the selection
            int count = m_lstAppenders.Items.Count;
            // A new selection is chosen before removal. The only item clears the selection, the
            // first selects index 1, the last selects index - 1, and any other selects index + 1.
            // The change handler loads that neighbour while the deleted entry still sits at index.
            if (count == 1)
            {
                // current appender is null
                m_lstAppenders.SelectedIndex = -1;
                m_currentAppender = null;
            }
            // if it is the first item, select the next item after it
            else if (index == 0 && count > 1)
            {
                m_lstAppenders.SelectedIndex = 1;
            }
            // if it is the last item
            else if (index == count - 1)
            {
                // select the one before it
                m_lstAppenders.SelectedIndex = index - 1;
            }
            else
            {
                // select the one after it
                m_lstAppenders.SelectedIndex = index + 1;
            }

            // remove appender from logconfig
            m_logConfig.Appenders.RemoveAt(index);
            // Removing at the same index from both collections keeps them in the same order. With
            // three items, deleting index 1 selects item 2, which then moves to position 1.
            m_logConfig.Appenders.TrimToSize();

            // remove appender from lstAppenders
            m_lstAppenders.Items.RemoveAt(index);

            // A selection of -1 is ignored by the list handler, so the empty state has to be drawn
            // here.
            if (m_currentAppender == null)
                UpdateDisplay();
        }

        private void m_btnBrowse_Click(object sender, System.EventArgs e)
        {
            DialogResult result;

            // Prepare file dialog properties
            try
            {
                // Opens the save dialog on the current file when it exists, otherwise on the
                // user's Personal folder. A path FileInfo rejects, such as empty text, falls back
                // to the same folder.
                FileInfo fileInfo = new FileInfo(m_txtFilename.Text);
                if (fileInfo.Exists)
                {
                    m_saveFileDialog.FileName = fileInfo.Name;
                    m_saveFileDialog.InitialDirectory = fileInfo.Directory.FullName;
                }
                else
                {
                    m_saveFileDialog.InitialDirectory = Environment.GetFolderPath(
                        Environment.SpecialFolder.Personal);
                }
            }
            catch (Exception ex)
            {
                log.Debug(PropResources.IDS_FUNC_DEBUG, ex);
                m_saveFileDialog.InitialDirectory = Environment.GetFolderPath(
                    Environment.SpecialFolder.Personal);
            }

            // Show the dialog
            result = m_saveFileDialog.ShowDialog();

            // Update edit controls
            if (result == DialogResult.OK)
            {
                // Setting the text raises m_txtFilename_TextChanged, which stores the path on the
                // appender. The designer turned OverwritePrompt off, so picking an existing log
                // file does not ask to overwrite.
                m_txtFilename.Text = m_saveFileDialog.FileName;
            }
        }

        private void m_txtFilename_TextChanged(object sender, EventArgs e)
        {
            if (m_currentAppender != null && m_currentAppender is FileAppender)
            {
                ((FileAppender)m_currentAppender).FileName = m_txtFilename.Text;
            }
        }

        private void m_btnBrowseSystem_Click(object sender, EventArgs e)
        {
            DialogResult result;

            // Prepare file dialog properties
            try
            {
                // Uses the same pattern for the agent file, but falls back to the process's
                // current directory.
                FileInfo fileInfo = new FileInfo(m_txtAgent.Text);
                if (fileInfo.Exists)
                {
                    m_openFileDialog.FileName = fileInfo.Name;
                    m_openFileDialog.InitialDirectory = fileInfo.Directory.FullName;
                }
                else
                {
                    m_openFileDialog.InitialDirectory =
                        System.Environment.CurrentDirectory;
                }
            }
            catch (Exception ex)
            {
                log.Debug(PropResources.IDS_FUNC_DEBUG, ex);
                m_openFileDialog.InitialDirectory =
                    System.Environment.CurrentDirectory;
            }

            // Show the dialog
            result = m_openFileDialog.ShowDialog();

            // Update edit controls
            if (result == DialogResult.OK)
            {
                FileInfo fileInfo = new FileInfo(m_openFileDialog.FileName);
                // The full path goes into the text box only. arm.Agent changes when
                // m_txtAgent_Validating runs.
                m_txtAgent.Text = fileInfo.FullName;
            }
        }

        /// <summary>
        /// Applies the same rename as m_txtAppenderName_Validating on every keystroke.
        /// </summary>
        private void m_txtAppenderName_TextChanged(object sender, System.EventArgs e)
        {
            if (m_currentAppender != null)
            {
                m_currentAppender.Name = m_txtAppenderName.Text;

                int selectedIndex = m_lstAppenders.SelectedIndex;
                m_lstAppenders.Items[selectedIndex] = m_txtAppenderName.Text;
            }
        }

        /// <summary>
        /// Moves the highlighted name one way, chosen by m_bAvailableSelected. With no highlighted
        /// item nothing happens.
        /// </summary>
        private void m_btnSelect_Click(object sender, EventArgs e)
        {
            ListBox pSource;
            ListBox pDest;

            if (m_bAvailableSelected)
            {
                pSource = m_lstAvailable;
                pDest = m_lstSelected;
            }
            else
            {
                pSource = m_lstSelected;
                pDest = m_lstAvailable;
            }

            int nCurSel = pSource.SelectedIndex;
            if (nCurSel >= 0)
            {
                string strText = (string)pSource.SelectedItem;
                string strItemData = strText;
                pDest.Items.Add(strItemData);
                pSource.Items.Remove(strItemData);
            }
            else
                return;

            // Keeps a selection near the removed item. Moving "b" (index 1) from [a, b, c] selects
            // "a". Removing the top item keeps index 0. When the source empties, the direction
            // flips.
            if (nCurSel == 0 && pSource.Items.Count > 0)
            {
                // Keep the selection at the top of the list
                pSource.SelectedIndex = 0;
            }
            else if (pSource.Items.Count > 0)
            {
                pSource.SelectedIndex = nCurSel - 1;
            }
            else
            {
                m_bAvailableSelected = ! m_bAvailableSelected;
            }

            UpdateLists();
            UpdateButtons();

            // Rewrites the ARM appender's references from m_lstSelected after every move.
            UpdateAppenderRefs();
        }

        /// <summary>
        /// Moves every name across and turns the direction toward the list that now holds them.
        /// UpdateLists may change it again.
        /// </summary>
        private void m_btnSelectAll_Click(object sender, EventArgs e)
        {
            ListBox pSource;
            ListBox pDest;

            if (m_bAvailableSelected)
            {
                pSource = m_lstAvailable;
                pDest = m_lstSelected;

                m_bAvailableSelected = false;
            }
            else
            {
                pSource = m_lstSelected;
                pDest = m_lstAvailable;

                m_bAvailableSelected = true;
            }

            foreach (string item in pSource.Items)
            {
                pDest.Items.Add(item);
            }
            pSource.Items.Clear();

            UpdateLists();
            UpdateButtons();

            UpdateAppenderRefs();
        }

        /// <summary>
        /// Focus on a list decides which way the buttons move names and which captions they show.
        /// </summary>
        private void m_lstSelected_Enter(object sender, EventArgs e)
        {
            m_bAvailableSelected = false;
            UpdateButtons();
        }

        private void m_lstAvailable_Enter(object sender, EventArgs e)
        {
            m_bAvailableSelected = true;
            UpdateButtons();
        }

        /// <summary>
        /// Disables an empty list and sets the direction from the contents. When both lists have
        /// items, the second check wins and the direction is available to selected.
        /// </summary>
        private void UpdateLists()
        {
            if (0 == m_lstSelected.Items.Count)
            {
                m_lstSelected.Enabled = false;
            }
            else
            {
                m_lstSelected.Enabled = true;
                m_bAvailableSelected = false;
            }

            if (0 == m_lstAvailable.Items.Count)
            {
                m_lstAvailable.Enabled = false;
            }
            else
            {
                m_lstAvailable.Enabled = true;
                m_bAvailableSelected = true;
            }
        }

        /// <summary>
        /// Shows the add captions when moving from available, and the remove captions otherwise.
        /// </summary>
        private void UpdateButtons()
        {
            if (m_bAvailableSelected)
            {
                m_btnSelect.Text = m_strAdd;
                m_btnSelectAll.Text = m_strAddAll;
            }
            else
            {
                m_btnSelect.Text = m_strRemove;
                m_btnSelectAll.Text = m_strRemoveAll;
            }
        }

        private void m_txtAgent_Validating(object sender, CancelEventArgs e)
        {
            // The as-cast makes these handlers do nothing unless the current appender is an
            // ARMAppender.
            ARMAppender arm = m_currentAppender as ARMAppender;

            if (arm != null)
            {
                arm.Agent = m_txtAgent.Text;
            }
        }

        private void m_txtAppName_Validating(object sender, CancelEventArgs e)
        {
            ARMAppender arm = m_currentAppender as ARMAppender;

            if (arm != null)
            {
                arm.AppName = m_txtAppName.Text;
            }
        }

        private void m_txtGroupName_Validating(object sender, CancelEventArgs e)
        {
            ARMAppender arm = m_currentAppender as ARMAppender;

            if (arm != null)
            {
                arm.GroupName = m_txtGroupName.Text;
            }
        }

        private void m_cbTranFlag_Validating(object sender, CancelEventArgs e)
        {
            ARMAppender arm = m_currentAppender as ARMAppender;

            if (arm != null)
            {
                arm.TranFlags = m_cbTranFlag.Checked;
            }
        }

        /// <summary>
        /// Replaces the ARM references with the names in m_lstSelected, in list order. Any other
        /// appender type is left alone.
        /// </summary>
        private void UpdateAppenderRefs()
        {
            ARMAppender arm = m_currentAppender as ARMAppender;
            if (arm != null)
            {
                arm.AppenderRefs.Clear();
                foreach (string item in m_lstSelected.Items)
                {
                    arm.AppenderRefs.Add(item);
                }
            }

        }
        #endregion Event Handlers
    }
}
