namespace BRATALIA.Itconfig.Library.WizardPages.ServerTest {
    partial class LogicalTestPage {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogicalTestPage));
            this.m_lblLogicalName = new System.Windows.Forms.Label();
            this.m_cmbLogicalName = new System.Windows.Forms.ComboBox();
            this.m_grpBridge = new System.Windows.Forms.GroupBox();
            this.m_radioPort = new System.Windows.Forms.RadioButton();
            this.m_txtPortService = new System.Windows.Forms.TextBox();
            this.m_radioService = new System.Windows.Forms.RadioButton();
            this.m_cmbEncryptionLevel = new System.Windows.Forms.ComboBox();
            this.m_lblEncryptionLevel = new System.Windows.Forms.Label();
            this.m_cmbEncryptionAlgorithm = new System.Windows.Forms.ComboBox();
            this.m_lblEncryptionAlgorithm = new System.Windows.Forms.Label();
            this.m_listDataSet = new BRATALIA.Itconfig.Library.Utilities.ListDataSet();
            this.m_lblServerName = new System.Windows.Forms.Label();
            this.m_cmbServerName = new System.Windows.Forms.ComboBox();
            this.m_lblProtocol = new System.Windows.Forms.Label();
            this.m_lblServerType = new System.Windows.Forms.Label();
            this.m_cmbProtocol = new System.Windows.Forms.ComboBox();
            this.m_lblMachineName = new System.Windows.Forms.Label();
            this.m_cmbServerType = new System.Windows.Forms.ComboBox();
            this.m_lblDomain = new System.Windows.Forms.Label();
            this.m_txtDomain = new System.Windows.Forms.TextBox();
            this.m_tipDescription = new System.Windows.Forms.ToolTip(this.components);
            this.m_cmbMachineName = new System.Windows.Forms.ComboBox();
            this.m_grpServer = new System.Windows.Forms.GroupBox();
            this.m_txtSVID = new System.Windows.Forms.TextBox();
            this.m_lblSVID = new System.Windows.Forms.Label();
            this.m_grpAuthentication = new System.Windows.Forms.GroupBox();
            this.m_lblPackageList = new System.Windows.Forms.Label();
            this.m_lblSPN = new System.Windows.Forms.Label();
            this.m_lblPackage = new System.Windows.Forms.Label();
            this.m_cmbPackage = new System.Windows.Forms.ComboBox();
            this.m_lblPassword = new System.Windows.Forms.Label();
            this.m_txtPassword = new System.Windows.Forms.TextBox();
            this.m_lblUsername = new System.Windows.Forms.Label();
            this.m_txtPackageList = new System.Windows.Forms.TextBox();
            this.m_txtUsername = new System.Windows.Forms.TextBox();
            this.m_txtSPN = new System.Windows.Forms.TextBox();
            this.m_portErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.m_grpBridge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listDataSet)).BeginInit();
            this.m_grpServer.SuspendLayout();
            this.m_grpAuthentication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_portErrorProvider)).BeginInit();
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
            // m_lblLogicalName
            // 
            resources.ApplyResources(this.m_lblLogicalName, "m_lblLogicalName");
            this.m_lblLogicalName.Name = "m_lblLogicalName";
            // 
            // m_cmbLogicalName
            // 
            this.m_cmbLogicalName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_cmbLogicalName, "m_cmbLogicalName");
            this.m_cmbLogicalName.Name = "m_cmbLogicalName";
            this.m_cmbLogicalName.SelectedIndexChanged += new System.EventHandler(this.m_cmbLogicalName_SelectedIndexChanged);
            // 
            // m_grpBridge
            // 
            this.m_grpBridge.Controls.Add(this.m_radioPort);
            this.m_grpBridge.Controls.Add(this.m_txtPortService);
            this.m_grpBridge.Controls.Add(this.m_radioService);
            this.m_grpBridge.Controls.Add(this.m_cmbEncryptionLevel);
            this.m_grpBridge.Controls.Add(this.m_lblEncryptionLevel);
            this.m_grpBridge.Controls.Add(this.m_cmbEncryptionAlgorithm);
            this.m_grpBridge.Controls.Add(this.m_lblEncryptionAlgorithm);
            resources.ApplyResources(this.m_grpBridge, "m_grpBridge");
            this.m_grpBridge.Name = "m_grpBridge";
            this.m_grpBridge.TabStop = false;
            // 
            // m_radioPort
            // 
            this.m_radioPort.Checked = true;
            resources.ApplyResources(this.m_radioPort, "m_radioPort");
            this.m_radioPort.Name = "m_radioPort";
            this.m_radioPort.TabStop = true;
            this.m_radioPort.CheckedChanged += new System.EventHandler(this.m_radioPort_CheckedChanged);
            // 
            // m_txtPortService
            // 
            resources.ApplyResources(this.m_txtPortService, "m_txtPortService");
            this.m_txtPortService.Name = "m_txtPortService";
            this.m_txtPortService.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtPortService_Validating);
            // 
            // m_radioService
            // 
            resources.ApplyResources(this.m_radioService, "m_radioService");
            this.m_radioService.Name = "m_radioService";
            // 
            // m_cmbEncryptionLevel
            // 
            this.m_cmbEncryptionLevel.DisplayMember = "LevelText";
            this.m_cmbEncryptionLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_cmbEncryptionLevel, "m_cmbEncryptionLevel");
            this.m_cmbEncryptionLevel.Name = "m_cmbEncryptionLevel";
            this.m_cmbEncryptionLevel.ValueMember = "LevelValue";
            this.m_cmbEncryptionLevel.SelectedIndexChanged += new System.EventHandler(this.m_cmbEncryptionLevel_SelectedIndexChanged);
            // 
            // m_lblEncryptionLevel
            // 
            resources.ApplyResources(this.m_lblEncryptionLevel, "m_lblEncryptionLevel");
            this.m_lblEncryptionLevel.Name = "m_lblEncryptionLevel";
            // 
            // m_cmbEncryptionAlgorithm
            // 
            this.m_cmbEncryptionAlgorithm.DisplayMember = "ListText";
            resources.ApplyResources(this.m_cmbEncryptionAlgorithm, "m_cmbEncryptionAlgorithm");
            this.m_cmbEncryptionAlgorithm.Name = "m_cmbEncryptionAlgorithm";
            this.m_cmbEncryptionAlgorithm.ValueMember = "ListText";
            // 
            // m_lblEncryptionAlgorithm
            // 
            resources.ApplyResources(this.m_lblEncryptionAlgorithm, "m_lblEncryptionAlgorithm");
            this.m_lblEncryptionAlgorithm.Name = "m_lblEncryptionAlgorithm";
            // 
            // m_listDataSet
            // 
            this.m_listDataSet.DataSetName = "ListDataSet";
            this.m_listDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.m_listDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // m_lblServerName
            // 
            resources.ApplyResources(this.m_lblServerName, "m_lblServerName");
            this.m_lblServerName.Name = "m_lblServerName";
            // 
            // m_cmbServerName
            // 
            this.m_cmbServerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_cmbServerName, "m_cmbServerName");
            this.m_cmbServerName.Name = "m_cmbServerName";
            this.m_cmbServerName.SelectedIndexChanged += new System.EventHandler(this.m_cmbServerName_SelectedIndexChanged);
            // 
            // m_lblProtocol
            // 
            resources.ApplyResources(this.m_lblProtocol, "m_lblProtocol");
            this.m_lblProtocol.Name = "m_lblProtocol";
            // 
            // m_lblServerType
            // 
            resources.ApplyResources(this.m_lblServerType, "m_lblServerType");
            this.m_lblServerType.Name = "m_lblServerType";
            // 
            // m_cmbProtocol
            // 
            this.m_cmbProtocol.DataSource = this.m_listDataSet.ActualProtocols;
            this.m_cmbProtocol.DisplayMember = "ProtocolText";
            this.m_cmbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_cmbProtocol, "m_cmbProtocol");
            this.m_cmbProtocol.Name = "m_cmbProtocol";
            this.m_cmbProtocol.ValueMember = "ProtocolValue";
            this.m_cmbProtocol.SelectedIndexChanged += new System.EventHandler(this.m_cmbProtocol_SelectedIndexChanged);
            // 
            // m_lblMachineName
            // 
            resources.ApplyResources(this.m_lblMachineName, "m_lblMachineName");
            this.m_lblMachineName.Name = "m_lblMachineName";
            // 
            // m_cmbServerType
            // 
            this.m_cmbServerType.DataSource = this.m_listDataSet.ServerTypes;
            this.m_cmbServerType.DisplayMember = "ServerText";
            this.m_cmbServerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_cmbServerType, "m_cmbServerType");
            this.m_cmbServerType.Name = "m_cmbServerType";
            this.m_cmbServerType.ValueMember = "ServerGUIDValue";
            this.m_cmbServerType.SelectedIndexChanged += new System.EventHandler(this.m_cmbServerType_SelectedIndexChanged);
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
            // m_cmbMachineName
            // 
            this.m_cmbMachineName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_cmbMachineName, "m_cmbMachineName");
            this.m_cmbMachineName.Name = "m_cmbMachineName";
            // 
            // m_grpServer
            // 
            this.m_grpServer.Controls.Add(this.m_txtSVID);
            this.m_grpServer.Controls.Add(this.m_lblSVID);
            this.m_grpServer.Controls.Add(this.m_lblServerType);
            this.m_grpServer.Controls.Add(this.m_lblProtocol);
            this.m_grpServer.Controls.Add(this.m_lblDomain);
            this.m_grpServer.Controls.Add(this.m_txtDomain);
            this.m_grpServer.Controls.Add(this.m_cmbMachineName);
            this.m_grpServer.Controls.Add(this.m_cmbServerType);
            this.m_grpServer.Controls.Add(this.m_lblMachineName);
            this.m_grpServer.Controls.Add(this.m_cmbProtocol);
            resources.ApplyResources(this.m_grpServer, "m_grpServer");
            this.m_grpServer.Name = "m_grpServer";
            this.m_grpServer.TabStop = false;
            // 
            // m_txtSVID
            // 
            resources.ApplyResources(this.m_txtSVID, "m_txtSVID");
            this.m_txtSVID.Name = "m_txtSVID";
            // 
            // m_lblSVID
            // 
            resources.ApplyResources(this.m_lblSVID, "m_lblSVID");
            this.m_lblSVID.Name = "m_lblSVID";
            // 
            // m_grpAuthentication
            // 
            this.m_grpAuthentication.Controls.Add(this.m_lblPackageList);
            this.m_grpAuthentication.Controls.Add(this.m_lblSPN);
            this.m_grpAuthentication.Controls.Add(this.m_lblPackage);
            this.m_grpAuthentication.Controls.Add(this.m_cmbPackage);
            this.m_grpAuthentication.Controls.Add(this.m_lblPassword);
            this.m_grpAuthentication.Controls.Add(this.m_txtPassword);
            this.m_grpAuthentication.Controls.Add(this.m_lblUsername);
            this.m_grpAuthentication.Controls.Add(this.m_txtPackageList);
            this.m_grpAuthentication.Controls.Add(this.m_txtUsername);
            this.m_grpAuthentication.Controls.Add(this.m_txtSPN);
            resources.ApplyResources(this.m_grpAuthentication, "m_grpAuthentication");
            this.m_grpAuthentication.Name = "m_grpAuthentication";
            this.m_grpAuthentication.TabStop = false;
            // 
            // m_lblPackageList
            // 
            resources.ApplyResources(this.m_lblPackageList, "m_lblPackageList");
            this.m_lblPackageList.Name = "m_lblPackageList";
            // 
            // m_lblSPN
            // 
            resources.ApplyResources(this.m_lblSPN, "m_lblSPN");
            this.m_lblSPN.Name = "m_lblSPN";
            // 
            // m_lblPackage
            // 
            resources.ApplyResources(this.m_lblPackage, "m_lblPackage");
            this.m_lblPackage.Name = "m_lblPackage";
            // 
            // m_cmbPackage
            // 
            this.m_cmbPackage.DataSource = this.m_listDataSet.AuthPackages;
            this.m_cmbPackage.DisplayMember = "PackageText";
            this.m_cmbPackage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbPackage.FormattingEnabled = true;
            resources.ApplyResources(this.m_cmbPackage, "m_cmbPackage");
            this.m_cmbPackage.Name = "m_cmbPackage";
            this.m_cmbPackage.ValueMember = "PackageValue";
            this.m_cmbPackage.SelectedIndexChanged += new System.EventHandler(this.m_cmbPackage_SelectedIndexChanged);
            // 
            // m_lblPassword
            // 
            resources.ApplyResources(this.m_lblPassword, "m_lblPassword");
            this.m_lblPassword.Name = "m_lblPassword";
            // 
            // m_txtPassword
            // 
            resources.ApplyResources(this.m_txtPassword, "m_txtPassword");
            this.m_txtPassword.Name = "m_txtPassword";
            this.m_txtPassword.TextChanged += new System.EventHandler(this.m_txtPassword_TextChanged);
            // 
            // m_lblUsername
            // 
            resources.ApplyResources(this.m_lblUsername, "m_lblUsername");
            this.m_lblUsername.Name = "m_lblUsername";
            // 
            // m_txtPackageList
            // 
            resources.ApplyResources(this.m_txtPackageList, "m_txtPackageList");
            this.m_txtPackageList.Name = "m_txtPackageList";
            // 
            // m_txtUsername
            // 
            resources.ApplyResources(this.m_txtUsername, "m_txtUsername");
            this.m_txtUsername.Name = "m_txtUsername";
            this.m_txtUsername.TextChanged += new System.EventHandler(this.m_txtUsername_TextChanged);
            // 
            // m_txtSPN
            // 
            resources.ApplyResources(this.m_txtSPN, "m_txtSPN");
            this.m_txtSPN.Name = "m_txtSPN";
            // 
            // m_portErrorProvider
            // 
            this.m_portErrorProvider.ContainerControl = this;
            // 
            // LogicalTestPage
            // 
            this.Controls.Add(this.m_grpBridge);
            this.Controls.Add(this.m_grpServer);
            this.Controls.Add(this.m_grpAuthentication);
            this.Controls.Add(this.m_cmbLogicalName);
            this.Controls.Add(this.m_lblLogicalName);
            this.Controls.Add(this.m_cmbServerName);
            this.Controls.Add(this.m_lblServerName);
            this.Name = "LogicalTestPage";
            this.Controls.SetChildIndex(this.m_lblServerName, 0);
            this.Controls.SetChildIndex(this.m_cmbServerName, 0);
            this.Controls.SetChildIndex(this.m_lblLogicalName, 0);
            this.Controls.SetChildIndex(this.m_cmbLogicalName, 0);
            this.Controls.SetChildIndex(this.m_grpAuthentication, 0);
            this.Controls.SetChildIndex(this.m_grpServer, 0);
            this.Controls.SetChildIndex(this.m_grpBridge, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.m_grpBridge.ResumeLayout(false);
            this.m_grpBridge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listDataSet)).EndInit();
            this.m_grpServer.ResumeLayout(false);
            this.m_grpServer.PerformLayout();
            this.m_grpAuthentication.ResumeLayout(false);
            this.m_grpAuthentication.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_portErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
