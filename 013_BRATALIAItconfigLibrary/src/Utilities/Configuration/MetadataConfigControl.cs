/*
 * Lets the user edit a MetadataConfiguration's server and login definitions in a Windows Forms
 * panel, checks the machine name and port as they are typed, and hands the edited values back for
 * connection tests and saves. The constructor builds the controls, binds the three combo boxes to
 * lists from StaticMethods.GetListDataSource, and calls RefreshDisplay. RefreshDisplay copies
 * MetadataServerDef and MetadataLoginDef into the controls through the public properties. Reads go
 * the other way: CurrentServerDef, UserName and SecurePassword rebuild values from the controls,
 * and the package combo's index decides which fields they return. Validating handlers record
 * problems in two ErrorProviders, and CheckForErrors reads those messages before each connect or
 * save.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security;
using BRATALIA.AuthenticationService.SecureStringExtention;

#endregion

namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
    public class MetadataConfigControl : UserControl
    {
        /// <summary>
        /// Logger named after the declaring type; the save paths write their success and failure
        /// messages to it at debug level.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Configuration being edited. The constructor never leaves it null, but the
        /// CurrentMetadataConfiguration setter stores whatever it is given.
        /// </summary>
        private MetadataConfiguration m_metaConfig = null;
        private Label m_lblMachineName;
        private Label m_lblPort;
        private Label m_lblAuthDomain;
        private TextBox m_txtMachineName;
        private TextBox m_txtPort;
        private TextBox m_txtAuthDomain;
        private GroupBox m_groupServer;
        private GroupBox m_grpLogin;
        private ComboBox m_cmbEncryptionAlgorithm;
        private ComboBox m_cmbEncryptionLevel;
        private Label m_labelEncryptionAlgorithm;
        private Label m_labelEncryptionLevel;
        private Button m_btnConnect;
        private Button m_btnReset;
        private Button m_btnSaveAs;
        /// <summary>
        /// InitializeComponent creates one instance, and the constructor then replaces it with the
        /// list returned by StaticMethods.GetListDataSource.
        /// </summary>
        private ListDataSet m_listDataSet;
        private CheckBox m_cbCurrentUser;
        /// <summary>
        /// The text stored in this provider and in m_machineNameErrorProvider is the only error
        /// state that CheckForErrors looks at.
        /// </summary>
        private ErrorProvider m_portErrorProvider;
        private ErrorProvider m_machineNameErrorProvider;
        private CheckBox m_cbAllUsers;
        private SaveFileDialog m_saveFileDialog;
        private TextBox m_txtSPN;
        private Label m_lblSPN;
        private Label m_lblPackage;
        private ComboBox m_cmbPackage;
        private Label m_lblPassword;
        private TextBox m_txtPassword;
        private TextBox m_txtUsername;
        private Label m_lblUsername;
        private TextBox m_txtPackageList;
        private Label m_lblPackageList;
        /// <summary>
        /// Owns the two error providers, which are created with it, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The order matters here: the controls must exist before they are bound, and the lists
        /// must be bound before RefreshDisplay runs, because its property setters select rows by
        /// value and by index in those lists.
        /// </summary>
        public MetadataConfigControl(MetadataConfiguration config)
            : base()
        {
            InitializeComponent();
            
            // Replacing the designer's data set means the DataSource assignments below point the
            // combos at the lists returned here, not at the empty designer copy.
            m_listDataSet = StaticMethods.GetListDataSource();

            m_cmbEncryptionAlgorithm.DataSource = m_listDataSet.Algorithms;
            m_cmbEncryptionLevel.DataSource = m_listDataSet.EncryptionLevels;
            m_cmbPackage.DataSource = m_listDataSet.AuthPackages;
            // A null argument gets a fresh MetadataConfiguration, so RefreshDisplay always has an
            // object to read during construction.
            if (config == null)
            {
                MetadataConfiguration mc = new MetadataConfiguration();
                m_metaConfig = mc;
            }
            else
            {
                m_metaConfig = config;
            }

            // Save As opens in the user's Personal (My Documents) folder; RestoreDirectory, set by
            // the designer, puts the process's current directory back after the dialog closes.
            m_saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            m_saveFileDialog.Filter = Properties.Resources.IDS_OPENSAVE_FILTER;

            // Fills every control from m_metaConfig, so it must come after m_metaConfig is
            // assigned.
            RefreshDisplay();
        }

        /// <summary>
        /// Chains to the main constructor with null, so the control starts by editing a new, empty
        /// MetadataConfiguration.
        /// </summary>
        public MetadataConfigControl() : this(null)
        {
        }

        /// <summary>
        /// Only the components container is disposed explicitly, which takes care of the error
        /// providers; child controls are handled by the base UserControl disposal.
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

        /// <summary>
        /// Creates the controls, applies localized layout and text from the resource file, and
        /// wires the Validating, CheckedChanged, SelectedIndexChanged and Click handlers defined
        /// below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetadataConfigControl));
            this.m_lblMachineName = new System.Windows.Forms.Label();
            this.m_lblPort = new System.Windows.Forms.Label();
            this.m_lblAuthDomain = new System.Windows.Forms.Label();
            this.m_grpLogin = new System.Windows.Forms.GroupBox();
            this.m_lblPassword = new System.Windows.Forms.Label();
            this.m_txtPassword = new System.Windows.Forms.TextBox();
            this.m_txtUsername = new System.Windows.Forms.TextBox();
            this.m_lblUsername = new System.Windows.Forms.Label();
            this.m_cbAllUsers = new System.Windows.Forms.CheckBox();
            this.m_cbCurrentUser = new System.Windows.Forms.CheckBox();
            this.m_txtMachineName = new System.Windows.Forms.TextBox();
            this.m_txtPort = new System.Windows.Forms.TextBox();
            this.m_txtAuthDomain = new System.Windows.Forms.TextBox();
            this.m_groupServer = new System.Windows.Forms.GroupBox();
            this.m_txtPackageList = new System.Windows.Forms.TextBox();
            this.m_lblPackageList = new System.Windows.Forms.Label();
            this.m_txtSPN = new System.Windows.Forms.TextBox();
            this.m_cmbPackage = new System.Windows.Forms.ComboBox();
            this.m_listDataSet = new ListDataSet();
            this.m_cmbEncryptionAlgorithm = new System.Windows.Forms.ComboBox();
            this.m_lblSPN = new System.Windows.Forms.Label();
            this.m_cmbEncryptionLevel = new System.Windows.Forms.ComboBox();
            this.m_labelEncryptionAlgorithm = new System.Windows.Forms.Label();
            this.m_labelEncryptionLevel = new System.Windows.Forms.Label();
            this.m_lblPackage = new System.Windows.Forms.Label();
            this.m_btnConnect = new System.Windows.Forms.Button();
            this.m_btnReset = new System.Windows.Forms.Button();
            this.m_btnSaveAs = new System.Windows.Forms.Button();
            this.m_portErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_machineNameErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.m_grpLogin.SuspendLayout();
            this.m_groupServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_portErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_machineNameErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblMachineName
            // 
            resources.ApplyResources(this.m_lblMachineName, "m_lblMachineName");
            this.m_lblMachineName.Name = "m_lblMachineName";
            // 
            // m_lblPort
            // 
            resources.ApplyResources(this.m_lblPort, "m_lblPort");
            this.m_lblPort.Name = "m_lblPort";
            // 
            // m_lblAuthDomain
            // 
            resources.ApplyResources(this.m_lblAuthDomain, "m_lblAuthDomain");
            this.m_lblAuthDomain.Name = "m_lblAuthDomain";
            // 
            // m_grpLogin
            // 
            resources.ApplyResources(this.m_grpLogin, "m_grpLogin");
            this.m_grpLogin.Controls.Add(this.m_lblPassword);
            this.m_grpLogin.Controls.Add(this.m_txtPassword);
            this.m_grpLogin.Controls.Add(this.m_txtUsername);
            this.m_grpLogin.Controls.Add(this.m_lblUsername);
            this.m_grpLogin.Controls.Add(this.m_cbAllUsers);
            this.m_grpLogin.Controls.Add(this.m_cbCurrentUser);
            this.m_grpLogin.Name = "m_grpLogin";
            this.m_grpLogin.TabStop = false;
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
            // 
            // m_txtUsername
            // 
            resources.ApplyResources(this.m_txtUsername, "m_txtUsername");
            this.m_txtUsername.Name = "m_txtUsername";
            // 
            // m_lblUsername
            // 
            resources.ApplyResources(this.m_lblUsername, "m_lblUsername");
            this.m_lblUsername.Name = "m_lblUsername";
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
            // m_txtMachineName
            // 
            resources.ApplyResources(this.m_txtMachineName, "m_txtMachineName");
            this.m_txtMachineName.Name = "m_txtMachineName";
            this.m_txtMachineName.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtMachineName_Validating);
            // 
            // m_txtPort
            // 
            resources.ApplyResources(this.m_txtPort, "m_txtPort");
            this.m_txtPort.Name = "m_txtPort";
            this.m_txtPort.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtPort_Validating);
            // 
            // m_txtAuthDomain
            // 
            resources.ApplyResources(this.m_txtAuthDomain, "m_txtAuthDomain");
            this.m_txtAuthDomain.Name = "m_txtAuthDomain";
            // 
            // m_groupServer
            // 
            this.m_groupServer.Controls.Add(this.m_txtPackageList);
            this.m_groupServer.Controls.Add(this.m_lblPackageList);
            this.m_groupServer.Controls.Add(this.m_txtSPN);
            this.m_groupServer.Controls.Add(this.m_cmbPackage);
            this.m_groupServer.Controls.Add(this.m_cmbEncryptionAlgorithm);
            this.m_groupServer.Controls.Add(this.m_lblSPN);
            this.m_groupServer.Controls.Add(this.m_lblMachineName);
            this.m_groupServer.Controls.Add(this.m_cmbEncryptionLevel);
            this.m_groupServer.Controls.Add(this.m_lblPort);
            this.m_groupServer.Controls.Add(this.m_txtMachineName);
            this.m_groupServer.Controls.Add(this.m_txtAuthDomain);
            this.m_groupServer.Controls.Add(this.m_lblAuthDomain);
            this.m_groupServer.Controls.Add(this.m_txtPort);
            this.m_groupServer.Controls.Add(this.m_labelEncryptionAlgorithm);
            this.m_groupServer.Controls.Add(this.m_labelEncryptionLevel);
            this.m_groupServer.Controls.Add(this.m_lblPackage);
            resources.ApplyResources(this.m_groupServer, "m_groupServer");
            this.m_groupServer.MinimumSize = new System.Drawing.Size(259, 230);
            this.m_groupServer.Name = "m_groupServer";
            this.m_groupServer.TabStop = false;
            // 
            // m_txtPackageList
            // 
            resources.ApplyResources(this.m_txtPackageList, "m_txtPackageList");
            this.m_txtPackageList.Name = "m_txtPackageList";
            // 
            // m_lblPackageList
            // 
            resources.ApplyResources(this.m_lblPackageList, "m_lblPackageList");
            this.m_lblPackageList.Name = "m_lblPackageList";
            // 
            // m_txtSPN
            // 
            resources.ApplyResources(this.m_txtSPN, "m_txtSPN");
            this.m_txtSPN.Name = "m_txtSPN";
            // 
            // m_cmbPackage
            // 
            resources.ApplyResources(this.m_cmbPackage, "m_cmbPackage");
            this.m_cmbPackage.DataSource = this.m_listDataSet.AuthPackages;
            this.m_cmbPackage.DisplayMember = "PackageText";
            this.m_cmbPackage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbPackage.FormattingEnabled = true;
            this.m_cmbPackage.Name = "m_cmbPackage";
            this.m_cmbPackage.ValueMember = "PackageValue";
            this.m_cmbPackage.SelectedIndexChanged += new System.EventHandler(this.m_cmbPackage_SelectedIndexChanged);
            // 
            // m_listDataSet
            // 
            this.m_listDataSet.DataSetName = "ListDataSet";
            this.m_listDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.m_listDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // m_cmbEncryptionAlgorithm
            // 
            resources.ApplyResources(this.m_cmbEncryptionAlgorithm, "m_cmbEncryptionAlgorithm");
            this.m_cmbEncryptionAlgorithm.DisplayMember = "ListText";
            this.m_cmbEncryptionAlgorithm.Name = "m_cmbEncryptionAlgorithm";
            this.m_cmbEncryptionAlgorithm.ValueMember = "ListText";
            // 
            // m_lblSPN
            // 
            resources.ApplyResources(this.m_lblSPN, "m_lblSPN");
            this.m_lblSPN.Name = "m_lblSPN";
            // 
            // m_cmbEncryptionLevel
            // 
            resources.ApplyResources(this.m_cmbEncryptionLevel, "m_cmbEncryptionLevel");
            this.m_cmbEncryptionLevel.DisplayMember = "LevelText";
            this.m_cmbEncryptionLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbEncryptionLevel.Name = "m_cmbEncryptionLevel";
            this.m_cmbEncryptionLevel.ValueMember = "LevelValue";
            this.m_cmbEncryptionLevel.SelectedIndexChanged += new System.EventHandler(this.m_cmbEncryptionLevel_SelectedIndexChanged);
            // 
            // m_labelEncryptionAlgorithm
            // 
            resources.ApplyResources(this.m_labelEncryptionAlgorithm, "m_labelEncryptionAlgorithm");
            this.m_labelEncryptionAlgorithm.Name = "m_labelEncryptionAlgorithm";
            // 
            // m_labelEncryptionLevel
            // 
            resources.ApplyResources(this.m_labelEncryptionLevel, "m_labelEncryptionLevel");
            this.m_labelEncryptionLevel.Name = "m_labelEncryptionLevel";
            // 
            // m_lblPackage
            // 
            resources.ApplyResources(this.m_lblPackage, "m_lblPackage");
            this.m_lblPackage.Name = "m_lblPackage";
            // 
            // m_btnConnect
            // 
            resources.ApplyResources(this.m_btnConnect, "m_btnConnect");
            this.m_btnConnect.Name = "m_btnConnect";
            this.m_btnConnect.Click += new System.EventHandler(this.m_btnConnect_Click);
            // 
            // m_btnReset
            // 
            resources.ApplyResources(this.m_btnReset, "m_btnReset");
            this.m_btnReset.Name = "m_btnReset";
            this.m_btnReset.Click += new System.EventHandler(this.m_btnReset_Click);
            // 
            // m_btnSaveAs
            // 
            resources.ApplyResources(this.m_btnSaveAs, "m_btnSaveAs");
            this.m_btnSaveAs.Name = "m_btnSaveAs";
            this.m_btnSaveAs.Click += new System.EventHandler(this.m_btnSaveAs_Click);
            // 
            // m_portErrorProvider
            // 
            this.m_portErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.m_portErrorProvider, "m_portErrorProvider");
            // 
            // m_machineNameErrorProvider
            // 
            this.m_machineNameErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.m_machineNameErrorProvider, "m_machineNameErrorProvider");
            // 
            // m_saveFileDialog
            // 
            this.m_saveFileDialog.DefaultExt = "xml";
            this.m_saveFileDialog.RestoreDirectory = true;
            resources.ApplyResources(this.m_saveFileDialog, "m_saveFileDialog");
            // 
            // MetadataConfigControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_groupServer);
            this.Controls.Add(this.m_btnSaveAs);
            this.Controls.Add(this.m_btnReset);
            this.Controls.Add(this.m_btnConnect);
            this.Controls.Add(this.m_grpLogin);
            this.MinimumSize = new System.Drawing.Size(420, 256);
            this.Name = "MetadataConfigControl";
            this.m_grpLogin.ResumeLayout(false);
            this.m_grpLogin.PerformLayout();
            this.m_groupServer.ResumeLayout(false);
            this.m_groupServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_listDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_portErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_machineNameErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Returns true after showing a warning if either the port or machine-name provider holds a
        /// non-empty message; both branches of isSaving test the same two providers. RefreshDisplay
        /// clears both messages, so a field counts as error-free until its Validating handler sets
        /// something.
        /// </summary>
        private bool CheckForErrors(bool isSaving)
        {
            bool anyErrorsFound;
            if (isSaving)
            {
                anyErrorsFound =
                    ( m_portErrorProvider.GetError(m_txtPort).Length > 0 ||
                      m_machineNameErrorProvider.GetError(m_txtMachineName).Length > 0 );
            }
            else
            {
                anyErrorsFound =
                    ( m_portErrorProvider.GetError(m_txtPort).Length > 0 ||
                      m_machineNameErrorProvider.GetError(m_txtMachineName).Length > 0 );
            }

            if (anyErrorsFound)
            {
                // Zero means no extra options. Under right-to-left layout the box is right-aligned
                // with RTL reading order; the same pattern is repeated before every message box in
                // this class.
                MessageBoxOptions mbo = (MessageBoxOptions) 0;
                if (this.RightToLeft == RightToLeft.Yes)
                {
                    mbo = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                }

                MessageBox.Show(this, Properties.Resources.IDS_ERROR_METADATAPARMS, 
                    Properties.Resources.IDS_ERROR_METADATAPARMS_TITLE, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, mbo);
                // Callers treat true as "stop": the connect and save paths return without touching
                // the configuration.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Validates first, then passes a freshly built server definition and the current
        /// credentials to ConnectToServer. Only UnauthorizedAccessException and COMException are
        /// caught and shown here; any other exception propagates, but the finally block still
        /// restores the cursor.
        /// </summary>
        private void m_btnConnect_Click(object sender, EventArgs e)
        {
            bool oops = CheckForErrors(false);
            if (oops)
            {
                return;
            }
            
            try
            {
                // This could take a while.
                this.Cursor = Cursors.WaitCursor;
                
                // UserName and SecurePassword return null unless the package combo is at index 0,
                // so every non-password package sends null credentials.
                bool bSucceeded = m_metaConfig.ConnectToServer(this.CurrentServerDef, this.UserName, this.SecurePassword);
                if (!bSucceeded)
                {
                    // A false result returns with no message from this method; because the return
                    // is inside the try, the finally block still resets the cursor.
                    return;
                }
                
                MessageBoxOptions mbo = (MessageBoxOptions) 0;
                if (this.RightToLeft == RightToLeft.Yes)
                {
                    mbo = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                }

                MessageBox.Show(this, Properties.Resources.IDS_META_CONNECTSUCCESS,
                    Properties.Resources.IDS_META_CONNECTSUCCESS_TITLE, MessageBoxButtons.OK, 
                    MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, mbo);
            }
            catch (UnauthorizedAccessException uae)
            {
                StaticMethods.DisplayException(uae);
            }
            catch (COMException ce)
            {
                StaticMethods.DisplayException(ce);
            }
            finally
            {
                // Go back to normal cursor.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Resets the configuration and reloads the controls from it. If Reset throws a
        /// COMException, the display is not refreshed and keeps the values the user had before.
        /// </summary>
        private void m_btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                m_metaConfig.Reset();
                RefreshDisplay();
            }
            catch (COMException ce)
            {
                StaticMethods.DisplayException(ce);
            }
        }

        /// <summary>
        /// Clears both error messages and both user-file checkboxes, fills the server fields, then
        /// the login fields, and finally sets visibility and enablement from CurrentConfigFile.
        /// Each property setter used here updates a control directly; nothing is written back to
        /// m_metaConfig.
        /// </summary>
        private void RefreshDisplay()
        {
            m_portErrorProvider.SetError(m_txtPort, string.Empty);
            m_machineNameErrorProvider.SetError(m_txtMachineName, string.Empty);
            m_cbCurrentUser.Checked = false;
            m_cbAllUsers.Checked = false;
            
            if (m_metaConfig.MetadataServerDef != null)
            {
                // MachineDNSName is an object. Only a string is used; null, an array or any other
                // value shows "localhost".
                if (m_metaConfig.MetadataServerDef.MachineDNSName is String)
                {
                    this.MachineName = (String)m_metaConfig.MetadataServerDef.MachineDNSName;
                }
                else
                {
                    this.MachineName = "localhost";
                }

                // The Port setter formats the number with the current culture; the server
                // definition's level is then matched against the LevelValue column of the level
                // list.
                this.Port = m_metaConfig.MetadataServerDef.Port;
                this.AuthenticationDomain = m_metaConfig.MetadataServerDef.DomainName;
                this.EncryptionLevel = m_metaConfig.MetadataServerDef.BridgeEncryptionLevel;
                
                // A null or empty package means password login, which maps to index 0 of the
                // package combo.
                if (m_metaConfig.MetadataServerDef.BridgeSecurityPackage != null && m_metaConfig.MetadataServerDef.BridgeSecurityPackage.Length > 0)
                {
                    // Setting the package changes SelectedIndex and so runs
                    // m_cmbPackage_SelectedIndexChanged. For the Negotiate entry, that handler
                    // resets the package list, which is why the list is assigned after this line.
                    this.SecurityPackage = m_metaConfig.MetadataServerDef.BridgeSecurityPackage;
                    if (m_metaConfig.MetadataServerDef.BridgeServicePrincipalName != null)
                    {
                        this.ServicePrincipalName = m_metaConfig.MetadataServerDef.BridgeServicePrincipalName;
                    }
                    if (m_metaConfig.MetadataServerDef.BridgeSecurityPackageList != null)
                    {
                        this.SecurityPackageList = m_metaConfig.MetadataServerDef.BridgeSecurityPackageList;
                    }
                    else
                    {
                        // The SecurityPackageList setter turns an empty string into
                        // "Kerberos,NTLM", so a Negotiate definition with no stored list shows
                        // that default.
                        this.SecurityPackageList = string.Empty;
                    }
                }
                else
                {//uses password based authentication, UserName and SecurePassword should contain the correct value
                    this.SecurityPackage = string.Empty;
                }

                // The first block gives a string algorithm or the GARRETRAProprietary fallback;
                // the second block repeats the string case and, for a non-null non-string value,
                // casts it to Array and takes element 0. For example, an array {"A","B"} shows
                // "A", and an empty array keeps the fallback. A value that is neither string nor
                // Array makes the cast throw InvalidCastException.
                if (m_metaConfig.MetadataServerDef.BridgeEncryptionAlgorithm is String)
                {
                    this.EncryptionAlgorithm = (String)m_metaConfig.MetadataServerDef.BridgeEncryptionAlgorithm;
                }
                else
                {
                    this.EncryptionAlgorithm = "GARRETRAProprietary";
                }

                if (m_metaConfig.MetadataServerDef.BridgeEncryptionAlgorithm != null)
                {
                    if (m_metaConfig.MetadataServerDef.BridgeEncryptionAlgorithm is String)
                    {
                        this.EncryptionAlgorithm = (string) m_metaConfig.MetadataServerDef.BridgeEncryptionAlgorithm;
                    }
                    else
                    {
                        Array myArray = (Array) m_metaConfig.MetadataServerDef.BridgeEncryptionAlgorithm;
                        if (myArray.Length > 0)
                        {
                            this.EncryptionAlgorithm = (string) myArray.GetValue(0);
                        }
                    }
                }

            }
            else
            {
                // Values used when the configuration holds no server definition: localhost, port
                // 8561, domain DefaultAuth, user and password encryption with GARRETRAProprietary, and
                // password login.
                this.MachineName = "localhost";
                this.Port = 8561;
                this.AuthenticationDomain = "DefaultAuth";
                this.EncryptionLevel = SelviFen.EncryptionLevels.EncryptUserAndPassword;
                this.EncryptionAlgorithm = "GARRETRAProprietary";
                this.SecurityPackage = string.Empty;
            }
            
            // The stored password is turned into a SecureString, and the SecurePassword setter
            // turns it back into plain text for the password box.
            if (m_metaConfig.MetadataLoginDef != null)
            {
                this.UserName = m_metaConfig.MetadataLoginDef.LoginName;
                this.SecurePassword = SecureStringExtention.ConvertToSecureString(m_metaConfig.MetadataLoginDef.Password);

                // UserName reads back through its getter, which returns null unless the package is
                // at index 0. So for a definition with a Kerberos, Negotiate or NTLM package, this
                // test fails and the login fields are cleared.
                if (this.UserName != null && this.UserName.Length > 0)
                {
                    // An existing current-user file takes priority; otherwise the tick follows
                    // CurrentConfigFile, with Default also ticking the current-user box.
                    if (m_metaConfig.CurrentUserUserFileExists == true)
                    {
                        m_cbCurrentUser.Checked = true;
                    }
                    else if (m_metaConfig.CurrentConfigFile == ConfigFile.AllUsers)
                    {
                        m_cbAllUsers.Checked = true;
                    }
                    else if (m_metaConfig.CurrentConfigFile == ConfigFile.Default)
                    {
                        m_cbCurrentUser.Checked = true;
                    }
                }
                else
                {
                    // An empty user name also clears the password, so the password box never shows
                    // a value without a user.
                    this.UserName = string.Empty;
                    this.SecurePassword = new SecureString();
                }
            }
            else
            {
                this.UserName = string.Empty;
                this.SecurePassword = new SecureString();
            }

            // Decides which user-file checkboxes appear and whether the server group and Reset can
            // be used, according to which file the configuration came from.
            switch (m_metaConfig.CurrentConfigFile)
            {
                case ConfigFile.Default:
                case ConfigFile.CurrentUser:
                    // Default and CurrentUser files offer only the current-user box. When the
                    // current-user file is not editable, the whole server group and Reset are
                    // disabled.
                    m_cbAllUsers.Visible = false;
                    m_cbCurrentUser.Visible = true;
                    m_cbCurrentUser.Enabled = m_metaConfig.IsCurrentUserEditable;
                    if (!m_metaConfig.IsCurrentUserEditable)
                    {
                        m_btnReset.Enabled = false;
                        m_groupServer.Enabled = false;
                    }
                    else
                    {
                        m_btnReset.Enabled = true;
                        m_groupServer.Enabled = true;
                    }
                
                    break;
                
                case ConfigFile.AllUsers:
                    m_cbAllUsers.Visible = true;
                    m_cbAllUsers.Enabled = m_metaConfig.IsAllUsersEditable;
                    m_cbCurrentUser.Visible = true;
                    m_cbCurrentUser.Enabled = m_metaConfig.IsCurrentUserEditable;
                    // When the all-users file cannot be edited, this also clears the user name,
                    // the password and the all-users tick that were loaded above.
                    if (!m_metaConfig.IsAllUsersEditable)
                    {
                        m_btnReset.Enabled = false;
                        m_groupServer.Enabled = false;
                        this.UserName = "";
                        this.SecurePassword = new SecureString();
                        m_cbAllUsers.Checked = false;
                    }
                    else
                    {
                        m_btnReset.Enabled = true;
                        m_groupServer.Enabled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// An empty name gets an error immediately. For a non-empty name, this handler leaves the
        /// error text alone and passes the text box and the provider to a MachineNameResolver, with
        /// this control as its SynchronizingObject. e.Cancel is never set, so focus can always
        /// leave the field.
        /// </summary>
        private void m_txtMachineName_Validating(object sender, CancelEventArgs e)
        {
            if (m_txtMachineName.Text == null || m_txtMachineName.Text.Length == 0)
            {
                m_machineNameErrorProvider.SetError(m_txtMachineName, Properties.Resources.IDS_INVALID_MACHINENAME);
            }
            else
            {
                // No resolver is started while the control is being disposed.
                if (false == this.Disposing)
                {
                    //we'll launch an out of band thread to validate the provided machine name.
                    MachineNameResolver myResolver = new MachineNameResolver();
                    myResolver.SynchronizingObject = this;
                    myResolver.Start(m_txtMachineName.Text, m_txtMachineName, m_machineNameErrorProvider);
                }
            }
        }

        /// <summary>
        /// Parses with the current culture and asks StaticMethods.IsPortValid about the number. For
        /// example, "abc" or empty text throws FormatException and gets the invalid-integer
        /// message, while "99999999999" overflows Int32 and gets the invalid-port message. e.Cancel
        /// is never set.
        /// </summary>
        private void m_txtPort_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int thePort = Int32.Parse(m_txtPort.Text, CultureInfo.CurrentCulture);
                if (StaticMethods.IsPortValid(thePort))
                {
                    m_portErrorProvider.SetError(m_txtPort, string.Empty);
                }
                else
                {
                    m_portErrorProvider.SetError(m_txtPort, Properties.Resources.IDS_INVALID_TCPPORT);
                }
            }
            catch (FormatException)
            {
                m_portErrorProvider.SetError(m_txtPort, Properties.Resources.IDS_INVALID_INTEGER);                
            }
            catch(OverflowException)
            {
                m_portErrorProvider.SetError(m_txtPort, Properties.Resources.IDS_INVALID_TCPPORT);                
            }
        }

        /// <summary>
        /// Checking one user-file box unchecks the other. Unchecking does nothing to the other box,
        /// so both can end up clear. The nested CheckedChanged call sees its box unchecked and
        /// stops there.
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

        /// <summary>
        /// Returns true only when SaveMetadataFile returns a string and the success box has been
        /// shown. A null result returns false with no message from here, as do validation errors
        /// and the three caught exception types, which are shown through DisplayException followed
        /// by a failure box.
        /// </summary>
        public bool SaveChanges()
        {
            bool oops = CheckForErrors(true);
            if (oops)
            {
                return false;
            }

            try
            {
                SaveUserFile usrFile;
                // Only password login (index 0) can write a user file. The current-user box wins
                // over the all-users box, and a disabled box counts as unchecked; every other
                // package saves with NoSave.
                if (m_cmbPackage.SelectedIndex == 0)
                {
                    if ((m_cbCurrentUser.Enabled) && (m_cbCurrentUser.Checked == true))
                    {
                        usrFile = SaveUserFile.SaveCurrentUser;
                    }
                    else if ((m_cbAllUsers.Enabled) && (m_cbAllUsers.Checked == true))
                    {
                        usrFile = SaveUserFile.SaveAllUsers;
                    }
                    else
                    {
                        usrFile = SaveUserFile.NoSave;
                    }
                }
                else
                {
                    usrFile = SaveUserFile.NoSave;
                }
                
                // The returned string is shown after the success text, separated by a blank line,
                // and is also logged.
                string strConfig = m_metaConfig.SaveMetadataFile(this.CurrentServerDef, UserName, SecurePassword, usrFile);
                if (strConfig == null)
                {
                    return false;
                }
	
                string strMessage = Properties.Resources.IDS_METADATA_SAVESUCCESS + Environment.NewLine
                    + Environment.NewLine + strConfig;
                log.Debug(strMessage);
                MessageBoxOptions mbo = (MessageBoxOptions) 0;
                if (this.RightToLeft == RightToLeft.Yes)
                {
                    mbo = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                }

                MessageBox.Show(this, strMessage, Properties.Resources.IDS_SAVESUCCESSCAPTION,
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, mbo);
                return true;
            }
            catch (UnauthorizedAccessException uae)
            {
                StaticMethods.DisplayException(uae);
                string strMessage = Properties.Resources.IDS_METADATA_SAVEFAIL ;
                log.Debug(strMessage, uae);
                MessageBoxOptions mbo = (MessageBoxOptions) 0;
                if (this.RightToLeft == RightToLeft.Yes)
                {
                    mbo = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                }

                MessageBox.Show(this, strMessage, Properties.Resources.IDS_SAVEFAILCAPTION,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, mbo);
                return false;
            }
            catch(COMException ce)
            {
                StaticMethods.DisplayException(ce);
                string strMessage = Properties.Resources.IDS_METADATA_SAVEFAIL ;
                log.Debug(strMessage, ce);        
                MessageBoxOptions mbo = (MessageBoxOptions) 0;
                if (this.RightToLeft == RightToLeft.Yes)
                {
                    mbo = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                }

                MessageBox.Show(this, Properties.Resources.IDS_METADATA_SAVEFAIL, Properties.Resources.IDS_SAVEFAILCAPTION,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, mbo);
                return false;

            }
            catch(ArgumentException ae)
            {
                StaticMethods.DisplayException(ae);
                string strMessage = Properties.Resources.IDS_METADATA_SAVEFAIL ;
                log.Debug(strMessage, ae);        
                MessageBoxOptions mbo = (MessageBoxOptions) 0;
                if (this.RightToLeft == RightToLeft.Yes)
                {
                    mbo = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                }

                MessageBox.Show(this, Properties.Resources.IDS_METADATA_SAVEFAIL, Properties.Resources.IDS_SAVEFAILCAPTION,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, mbo);
                return false;
            }
        }

        /// <summary>
        /// Validates, asks for a file name, and calls SaveMetadataFileAs. Unlike SaveChanges, the
        /// user-file choice here does not depend on the package index, ArgumentException is not
        /// caught, and nothing is returned to the caller.
        /// </summary>
        private void m_btnSaveAs_Click(object sender, EventArgs e)
        {
            bool oops = CheckForErrors(true);
            if (oops)
            {
                return;
            }

            // Starts as an empty string so the catch blocks can append it even if the exception
            // came before the dialog returned a name.
            string strFilename = string.Empty;
            
            try
            {

                // Any result other than Cancel is treated as acceptance of the chosen name.
                DialogResult dlgResult = m_saveFileDialog.ShowDialog();
                if (dlgResult != DialogResult.Cancel)
                {
                    strFilename = m_saveFileDialog.FileName;
                    SaveUserFile usrFile;
                    if ((m_cbCurrentUser.Enabled) && (m_cbCurrentUser.Checked == true))
                    {
                        usrFile = SaveUserFile.SaveCurrentUser;
                    }
                    else
                    {
                        if ((m_cbAllUsers.Enabled) && (m_cbAllUsers.Checked == true))
                        {
                            usrFile = SaveUserFile.SaveAllUsers;
                        }
                        else
                        {
                            usrFile = SaveUserFile.NoSave;
                        }
                    }
                    string strConfig = m_metaConfig.SaveMetadataFileAs(strFilename, this.CurrentServerDef, UserName, SecurePassword, usrFile);
                    MessageBoxOptions mbo = (MessageBoxOptions) 0;
                    if (this.RightToLeft == RightToLeft.Yes)
                    {
                        mbo = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                    }

                    MessageBox.Show(Properties.Resources.IDS_METADATA_SAVESUCCESS + Environment.NewLine
                        + Environment.NewLine + strConfig, Properties.Resources.IDS_SAVESUCCESSCAPTION,
                        MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, mbo);                
                }
            }
            catch (UnauthorizedAccessException uae)
            {
                StaticMethods.DisplayException(uae);
                string errMessage = Properties.Resources.IDS_METADATA_SAVEFAIL + Environment.NewLine
                    + Environment.NewLine + strFilename;
                log.Debug(errMessage,uae);

                MessageBoxOptions mbo = (MessageBoxOptions) 0;
                if (this.RightToLeft == RightToLeft.Yes)
                {
                    mbo = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                }

                MessageBox.Show(this, errMessage, Properties.Resources.IDS_SAVEFAILCAPTION,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, mbo);
            }
            catch(COMException ce)
            {
                StaticMethods.DisplayException(ce);
                string errMessage = Properties.Resources.IDS_METADATA_SAVEFAIL + Environment.NewLine
                    + Environment.NewLine + strFilename;
                log.Debug(errMessage, ce);
                MessageBoxOptions mbo = (MessageBoxOptions) 0;
                if (this.RightToLeft == RightToLeft.Yes)
                {
                    mbo = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                }

                MessageBox.Show(this, errMessage, Properties.Resources.IDS_SAVEFAILCAPTION,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, mbo);
            }
        }

        /// <summary>
        /// Returns and sets the raw text box value, with no trimming or checks.
        /// </summary>
        public string MachineName
        {
            get
            {
                return m_txtMachineName.Text;
            }
            set
            {
                m_txtMachineName.Text = value;
            }
        }

        /// <summary>
        /// Returns 0 for text that is not an integer or does not fit in Int32; for example, "" and
        /// "80a" both give 0. It does not check the port range, which is left to
        /// m_txtPort_Validating.
        /// </summary>
        public int Port
        {
            get
            {
                try
                {
                    return Int32.Parse(m_txtPort.Text, CultureInfo.CurrentCulture);
                }
                catch(ArgumentNullException)
                {
                    return 0;
                }
                catch(FormatException)
                {
                    return 0;
                }
                catch(OverflowException)
                {
                    return 0;
                }
            }
            
            set
            {
                m_txtPort.Text = value.ToString(CultureInfo.CurrentCulture);
            }
        }

        public string AuthenticationDomain
        {
            get
            {
                return m_txtAuthDomain.Text;
            }
            set
            {
                m_txtAuthDomain.Text = value;
            }
        }

        /// <summary>
        /// The getter unboxes SelectedValue as Int64, so the LevelValue column must hold Int64
        /// values. With no row selected, SelectedValue is null and unboxing it throws
        /// NullReferenceException. The setter selects the row whose LevelValue equals the enum's
        /// numeric value.
        /// </summary>
        public SelviFen.EncryptionLevels EncryptionLevel
        {
            get
            {
                Int64 encryptionLevel =  (Int64)m_cmbEncryptionLevel.SelectedValue;
                return (SelviFen.EncryptionLevels) encryptionLevel;
            }

            set
            {
                m_cmbEncryptionLevel.SelectedValue = (Int64)value;
            }
        }

        /// <summary>
        /// Uses Text rather than SelectedValue. The algorithm combo keeps the default editable
        /// style, so typed text that matches no list entry is returned as well.
        /// </summary>
        public string EncryptionAlgorithm
        {
            get
            {
                return m_cmbEncryptionAlgorithm.Text;
            }

            set
            {
                m_cmbEncryptionAlgorithm.Text = value;
            }
        }

        /// <summary>
        /// The getter returns the selected row's PackageValue as a string, or null. The setter
        /// compares against resource strings and uses fixed indexes: empty, null or unknown give 0,
        /// Kerberos gives 1, Negotiate gives 2 and NTLM gives 3. This assumes AuthPackages lists
        /// its rows in that order.
        /// </summary>
        public string SecurityPackage
        {
            get
            {
                return m_cmbPackage.SelectedValue as string;
            }
            set
            {
                if (value != null)
                {
                    if (value.Equals(string.Empty))
                    {
                        m_cmbPackage.SelectedIndex = 0;
                    }
                    else if (value.Equals(Properties.Resources.IDS_FUNC_KERBEROS))
                    {
                        m_cmbPackage.SelectedIndex = 1;
                    }
                    else if (value.Equals(Properties.Resources.IDS_FUNC_NEGOTIATE))
                    {
                        m_cmbPackage.SelectedIndex = 2;
                    }
                    else if (value.Equals(Properties.Resources.IDS_FUNC_NTLM))
                    {
                        m_cmbPackage.SelectedIndex = 3;
                    }
                    else
                    {
                        m_cmbPackage.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_cmbPackage.SelectedIndex = 0;
                }
            }
        }

        public string ServicePrincipalName
        {
            get
            {
                // The service principal name only applies to indexes 1 and 2; for the others, the
                // getter returns an empty string whatever the text box holds.
                if (m_cmbPackage.SelectedIndex == 1 || m_cmbPackage.SelectedIndex == 2)
                {
                    return m_txtSPN.Text;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (value != null)
                {
                    m_txtSPN.Text = value;
                }
                else
                {
                    m_txtSPN.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// The getter returns the text only for index 2. The setter keeps a non-empty value as
        /// given, turns "" into "Kerberos,NTLM" and turns null into "".
        /// </summary>
        public string SecurityPackageList
        {
            get
            {
                if (m_cmbPackage.SelectedIndex == 2)
                {
                    return m_txtPackageList.Text;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (value != null && value.Length > 0)
                {
                    m_txtPackageList.Text = value;
                }
                else if (value != null && value.Length == 0)
                {
                    m_txtPackageList.Text = "Kerberos,NTLM";
                }
                else
                {
                    m_txtPackageList.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Returns null for every package except index 0, so callers get no user name for
        /// non-password logins; the setter writes the text box regardless of the package.
        /// </summary>
        public string UserName
        {
            get
            {
                if (m_cmbPackage.SelectedIndex == 0)
                {
                    return m_txtUsername.Text;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                m_txtUsername.Text = value;
            }
        }

        /// <summary>
        /// Marked obsolete with error set to true, so any code that references this property fails
        /// to compile.
        /// </summary>
        [Obsolete("Use SecurePassword instead", true)]
        public string Password
        {
            get
            {
                if (m_cmbPackage.SelectedIndex == 0)
                {
                    return m_txtPassword.Text;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                m_txtPassword.Text = value;
            }
        }

        /// <summary>
        /// Each read builds a new SecureString from the password box's plain text, or returns null
        /// for packages other than index 0. The setter converts the given SecureString back to
        /// plain text for the box.
        /// </summary>
        public SecureString SecurePassword
        {
            get
            {
                if (m_cmbPackage.SelectedIndex == 0)
                {
                    return SecureStringExtention.ConvertToSecureString(m_txtPassword.Text);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                m_txtPassword.Text = SecureStringExtention.ConvertToString(value);
            }
        }

        /// <summary>
        /// The setter reloads every control at once. RefreshDisplay reads m_metaConfig's members,
        /// so assigning null makes it throw NullReferenceException.
        /// </summary>
        public MetadataConfiguration CurrentMetadataConfiguration
        {
            get
            {
                return m_metaConfig;
            }
            set
            {
                m_metaConfig = value;
                this.RefreshDisplay();
            }
        }

        /// <summary>
        /// Each read creates a new ServerDef and fills it from the controls, so two reads give two
        /// separate objects. The protocol is always the bridge.
        /// </summary>
        public SelviFen.IServerDef CurrentServerDef
        {
            get
            {
                SelviFen.IServerDef myDef;

                myDef = new SelviFen.ServerDef();
                // Each value comes from the property getters above, so fields that don't apply to
                // the selected package come back empty or null. For example, at index 1 the
                // package list is "" and the SPN is the text box value.
                myDef.BridgeEncryptionAlgorithm = this.EncryptionAlgorithm;
                myDef.BridgeEncryptionLevel = this.EncryptionLevel;
                myDef.ClassIdentifier = "0217E202-B560-11DB-AD91-001083FF6836";
                myDef.DomainName = this.AuthenticationDomain;
                myDef.MachineDNSName = this.MachineName;
                myDef.Port = this.Port;
                myDef.Protocol = SelviFen.Protocols.ProtocolBridge;
                myDef.BridgeSecurityPackage = this.SecurityPackage;
                myDef.BridgeServicePrincipalName = this.ServicePrincipalName;
                myDef.BridgeSecurityPackageList = this.SecurityPackageList;

                return myDef;
            }
            // A null value is ignored. For the algorithm and the machine name, a string is used
            // directly and an array contributes its first element; an empty array or any other
            // type leaves that control unchanged. The package list and the credentials are not set
            // here.
            set
            {
                if (value == null)
                {
                    return;
                }

                if (value.BridgeEncryptionAlgorithm is String)
                {
                    this.EncryptionAlgorithm = (string) value.BridgeEncryptionAlgorithm;
                }
                else if (value.BridgeEncryptionAlgorithm is Array)
                {
                    Array theArray = (Array) value.BridgeEncryptionAlgorithm;
                    if (theArray.Length > 0)
                    {
                        this.EncryptionAlgorithm = (string) theArray.GetValue(0);
                    }
                }

                this.EncryptionLevel = value.BridgeEncryptionLevel;

                this.AuthenticationDomain = value.DomainName;

                if (value.MachineDNSName is String)
                {
                    this.MachineName = (string) value.MachineDNSName;
                }
                else if (value.MachineDNSName is Array)
                {
                    Array theArray = (Array) value.MachineDNSName;
                    if (theArray.Length > 0)
                    {
                        this.MachineName = (string) theArray.GetValue(0);
                    }
                }

                // The package is set before the service principal name; selecting Negotiate here
                // runs the index-changed handler, which resets the package list to
                // "Kerberos,NTLM".
                this.SecurityPackage = value.BridgeSecurityPackage;
                this.ServicePrincipalName = value.BridgeServicePrincipalName;
                this.Port = value.Port;
            }
        }

        /// <summary>
        /// Shows the fields that fit the selected package: index 0 shows the login group, index 3
        /// hides both the login group and the bridge-only fields, index 1 shows the SPN, and index
        /// 2 shows the SPN and the package list. Layout is suspended around the visibility changes,
        /// and the control is repainted afterward.
        /// </summary>
        private void m_cmbPackage_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (m_cmbPackage.SelectedIndex == 0)
            {
                m_grpLogin.Visible = true;
                m_lblSPN.Visible = false;
                m_txtSPN.Visible = false;
                m_lblPackageList.Visible = false;
                m_txtPackageList.Visible = false;
            }
            else if (m_cmbPackage.SelectedIndex == 3)
            {
                m_grpLogin.Visible = false;
                m_lblSPN.Visible = false;
                m_txtSPN.Visible = false;
                m_lblPackageList.Visible = false;
                m_txtPackageList.Visible = false;
            }
            else
            {
                m_grpLogin.Visible = false;
                m_lblSPN.Visible = true;
                m_txtSPN.Visible = true;
                if (m_cmbPackage.SelectedIndex == 2)
                {
                    m_lblPackageList.Visible = true;
                    m_txtPackageList.Visible = true;
                    // Choosing index 2 always replaces the package list with "Kerberos,NTLM";
                    // RefreshDisplay assigns the stored list only after setting the package, so
                    // the stored list is what ends up shown.
                    this.SecurityPackageList = string.Empty;
                }
                else
                {
                    m_lblPackageList.Visible = false;
                    m_txtPackageList.Visible = false;
                }
            }
            this.ResumeLayout();
            this.Refresh();
        }

        private void m_cmbEncryptionLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first encryption level disables the algorithm combo. Its text stays in place and
            // is still read by EncryptionAlgorithm and placed into CurrentServerDef.
            if (m_cmbEncryptionLevel.SelectedIndex == 0)
            {
                m_cmbEncryptionAlgorithm.Enabled = false;
            }
            else
            {
                m_cmbEncryptionAlgorithm.Enabled = true;
            }
        }
    }
}
