/*
 * Lets the user pick a server by logical name and test a connection to it from a wizard step.
 * OnSetActive loads shared list data, reads the wizard's user context, and calls UpdateDisplay,
 * which fills the chain logical name → server names → server details from the object factory;
 * selection events on these combo boxes re-run the lower links of that chain. OnWizardNext then
 * tests in one of two ways. With the user context, it adds the typed login and hands that context
 * to ServerTestForm. Without it, it builds a server definition from the edited fields. It then
 * shows the test form modally and moves to TestFinishedPage with the log. Typed credentials are
 * kept in static fields, so every instance of the page shares them.
 */
namespace BRATALIA.Itconfig.Library.WizardPages.ServerTest {
    using log4net;

    using BRATALIA.AuthenticationService.SecureStringExtention;
    using BRATALIA.Itconfig.Library.Forms;
    using BRATALIA.Itconfig.Library.Utilities;
    using BRATALIA.Itconfig.Library.Utilities.Configuration;
    using BRATALIA.Itconfig.Library.WizardDialog;

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Security;
    using System.Windows.Forms;

    /// <summary>
    ///  Page used to prompt the user for the server to connect to, using the logical name. Used
    ///  with the server test feature.  Because we want to allow our users to select the port or
    ///  service we either populate the service or the TCP port, depending on what is set for the
    ///  selected server. 
    /// </summary>
    internal partial class LogicalTestPage : InteriorWizardPage {
        /// <summary>
        /// Class-level logger; OnWizardNext writes the server test log to it at debug level.
        /// </summary>
        private static readonly ILog ilog = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private ComboBox m_cmbLogicalName;
        private GroupBox m_grpBridge;
        private Label m_lblServerName;
        private ComboBox m_cmbServerName;
        private ComboBox m_cmbEncryptionLevel;
        private ComboBox m_cmbEncryptionAlgorithm;
        private ComboBox m_cmbProtocol;
        private ComboBox m_cmbServerType;
        private ToolTip m_tipDescription;
        private RadioButton m_radioPort;
        private RadioButton m_radioService;
        private Label m_lblLogicalName;
        private Label m_lblEncryptionLevel;
        private Label m_lblEncryptionAlgorithm;
        private Label m_lblProtocol;
        private Label m_lblServerType;
        private Label m_lblMachineName;
        private Label m_lblDomain;
        private TextBox m_txtDomain;
        private ComboBox m_cmbMachineName;
        private TextBox m_txtPortService;
        private ListDataSet m_listDataSet;
        private GroupBox m_grpServer;

        /// <summary>
        /// Taken from the wizard form on each OnSetActive; null until the page is first activated.
        /// </summary>
        private UserContextUtility m_userContext;
        /// <summary>
        /// Port and service name cached from the selected server definition, so switching the radio
        /// buttons can show the other value without asking the object factory again.
        /// </summary>
        private int m_intPort;
        private string m_strService;

        /// <summary>
        /// Refreshed from the user context on each activation; decides which path OnWizardNext
        /// takes and which group boxes UpdateDisplay enables.
        /// </summary>
        private bool m_bTestWithUserContext = true;

        private GroupBox m_grpAuthentication;
        private Label m_lblPassword;
        private TextBox m_txtPassword;
        private TextBox m_txtUsername;
        private Label m_lblUsername;
        private Label m_lblPackage;
        private ComboBox m_cmbPackage;
        private TextBox m_txtSPN;
        private Label m_lblSPN;
        private TextBox m_txtPackageList;
        private Label m_lblPackageList;
        private Label m_lblSVID;
        private TextBox m_txtSVID;

        private ErrorProvider m_portErrorProvider;

        /// <summary>
        /// Static, so the values outlive this page and are shared by every instance. The
        /// TextChanged handlers keep them in step with the text boxes. UpdateServerDetails seeds
        /// the boxes from the metadata login only while both are still null.
        /// </summary>
        private static string m_username;
        private static string m_password;

        /// <summary>
        ///  Initializes the object.
        /// </summary>
        public LogicalTestPage() {
            // InitializeComponent creates a ListDataSet and binds the protocol, server type and
            // package combo boxes to it; clearing the field makes the first OnSetActive load the
            // shared list source and rebind those boxes.
            InitializeComponent();
            m_listDataSet = null;
            m_userContext = null;
        }

        /// <summary>
        ///  Determines what page to jump to when the user clicks Next.
        /// </summary>
        /// <returns>Returns the name of the page to jump to.</returns>
        protected internal override String OnWizardNext() {
            // Only the path without the user context fills these; on the user-context path they
            // stay null and are not used.
            SelviFen.ServerDef serverDef = null;
            ServerTestForm serverTestForm = null;
            string username = null;
            SecureString clearPassword = null;
            string packageName = null;
            string packageSPN = null;
            string servicePackageList = null;
            bool useServicePackage = false;

            // User-context path: the typed credentials join the existing context, and the server
            // is resolved by server type, logical name and server name, not by a server definition
            // built here.
            if (m_bTestWithUserContext) {
                // Add in the credentials from this user's login as well.  If they
                // were bad they'll just fail after kicking off the server.
                m_userContext.AddLogin(m_txtUsername.Text, m_txtPassword.Text.ConvertToSecureString(), m_txtDomain.Text);

                // The third and fourth arguments are the selected item text; the second is the
                // server type's ValueMember, its GUID value.
                serverTestForm = new ServerTestForm(m_userContext, ((string)m_cmbServerType.SelectedValue), ((string)m_cmbLogicalName.SelectedItem), ((string)m_cmbServerName.SelectedItem));
                // Registered for the dialog's lifetime; it is cleared again after ShowDialog
                // returns.
                m_userContext.UIThreadForm = serverTestForm;
            } else {
                // The protocol combo's value member is read back as long; 0 selects the COM branch
                // and 2 the bridge branch, matching the visibility rule in
                // m_cmbProtocol_SelectedIndexChanged.
                long selectedProtocol = (long)m_cmbProtocol.SelectedValue;

                switch (selectedProtocol) {
                    // COM needs no port, service, encryption or credentials, so these are passed
                    // as zero, null and EncryptNone.
                    case 0:
                        // Create a server definition
                        serverDef = StaticMethods.CreateServerDef(((string)m_cmbMachineName.SelectedItem), ((string)m_cmbServerType.SelectedValue),
                            SelviFen.Protocols.ProtocolCom, 0, null, null,
                            SelviFen.EncryptionLevels.EncryptNone, ((string)m_cmbLogicalName.SelectedItem), ((string)m_cmbServerName.SelectedItem), m_txtSVID.Text);
                        break;
                    // Bridge protocol: the package index decides between explicit credentials
                    // (index 0) and a security package (1 to 3), the same index mapping
                    // UpdateServerDetails uses when it loads a server.
                    case 2:
                        // Index 0 sends the typed username and password to ServerTestForm; the
                        // server definition below is built without package fields.
                        if (m_cmbPackage.SelectedIndex == 0) {
                            username = m_txtUsername.Text;
                            clearPassword = m_txtPassword.Text.ConvertToSecureString();
                            useServicePackage = false;
                        } else {
                            // The package name is the selected row's PackageValue, not its display
                            // text.
                            packageName = m_cmbPackage.SelectedValue as string;
                            useServicePackage = true;

                            // NTLM doesn't have a SPN
                            if (m_cmbPackage.SelectedIndex != 3) {
                                // Indexes 1 and 2 both carry a service principal name.
                                packageSPN = m_txtSPN.Text;

                                // Only Negotiate (Kerberos/NTLM) has a PackageList
                                if (m_cmbPackage.SelectedIndex == 2) {
                                    // Only index 2 also sends the package list text; index 1 sends
                                    // an empty list.
                                    servicePackageList = m_txtPackageList.Text;
                                } else {
                                    servicePackageList = string.Empty;
                                }
                            } else {
                                // Index 3 gets an empty SPN; servicePackageList stays null on this
                                // branch.
                                packageSPN = string.Empty;
                            }

                        }

                        // Only one of these is filled: the port when the Port radio is checked,
                        // otherwise the service name, leaving the port at 0.
                        int intPort = 0;
                        string service = null;

                        // The field is parsed again here because the Validating handler only shows
                        // an error icon and does not stop the user from pressing Next.
                        if (m_radioPort.Checked == true) {
                            try {
                                // A non-numeric entry such as "abc" raises FormatException, and a
                                // value past the int range such as "99999999999" raises
                                // OverflowException; a parsed number is still checked by
                                // IsPortValid. Each failure shows a message (right-aligned for
                                // right-to-left layouts) and returns null, the same result as
                                // cancelling the test dialog.
                                intPort = int.Parse(m_txtPortService.Text, CultureInfo.CurrentCulture);
                                if (StaticMethods.IsPortValid(intPort) == false) {
                                    MessageBoxOptions Options = 0;
                                    if (RightToLeft == RightToLeft.Yes) {
                                        Options = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                                    }
                                    MessageBox.Show(this, Properties.Resources.IDS_INVALID_TCPPORT, Properties.Resources.IDS_INVALID_TCPPORT_CAPTION,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, Options);
                                    return (null);
                                }
                            } catch (FormatException) {
                                MessageBoxOptions Options = 0;
                                if (RightToLeft == RightToLeft.Yes) {
                                    Options = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                                }
                                MessageBox.Show(this, Properties.Resources.IDS_INVALID_INTEGER, Properties.Resources.IDS_INVALID_INTEGER_CAPTION,
                                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, Options);
                                return (null);
                            } catch (OverflowException) {
                                // Overflow reuses the invalid-port text but shows the
                                // invalid-integer caption.
                                MessageBoxOptions Options = 0;
                                if (RightToLeft == RightToLeft.Yes) {
                                    Options = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                                }
                                MessageBox.Show(this, Properties.Resources.IDS_INVALID_TCPPORT, Properties.Resources.IDS_INVALID_INTEGER_CAPTION,
                                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, Options);
                                return (null);
                            }
                        } else {
                            // The service text goes through as typed here; only the Validating
                            // handler trims it.
                            service = m_txtPortService.Text;
                        }

                        // The level is cast straight to the EncryptionLevels enum, so the list
                        // data's LevelValue numbers must match that enum. The algorithm is taken
                        // from Text, so a name typed or loaded but not in the list is sent as is.
                        long Level = (long)m_cmbEncryptionLevel.SelectedValue;
                        // The package overload adds the name, SPN and package list; the shorter
                        // overload is used for the username/password case.
                        if (useServicePackage) {
                            serverDef = StaticMethods.CreateServerDef(((string)m_cmbMachineName.SelectedItem), ((string)m_cmbServerType.SelectedValue),
                                SelviFen.Protocols.ProtocolBridge, intPort, service, m_cmbEncryptionAlgorithm.Text, (SelviFen.EncryptionLevels)Level,
                                ((string)m_cmbLogicalName.SelectedItem), ((string)m_cmbServerName.SelectedItem), packageName, packageSPN, servicePackageList, m_txtSVID.Text);
                        } else {
                            serverDef = StaticMethods.CreateServerDef(((string)m_cmbMachineName.SelectedItem), ((string)m_cmbServerType.SelectedValue),
                                SelviFen.Protocols.ProtocolBridge, intPort, service, m_cmbEncryptionAlgorithm.Text, (SelviFen.EncryptionLevels)Level,
                                ((string)m_cmbLogicalName.SelectedItem), ((string)m_cmbServerName.SelectedItem), m_txtSVID.Text);
                        }
                        break;
                }

                // On this path the credentials, if any, go to the test form and not into the
                // server definition.
                serverTestForm = new ServerTestForm(serverDef, ((string)m_cmbServerType.SelectedValue), username, clearPassword);
            }

            // Both paths meet here; the modal dialog is owned by the wizard.
            Cursor.Current = Cursors.WaitCursor;
            DialogResult choice = serverTestForm.ShowDialog(Wizard);
            // This runs on both paths, so m_userContext must have been set by OnSetActive even
            // when the user context is not used for the test.
            m_userContext.UIThreadForm = null;

            // Cancel leaves the page by returning null, before the cursor is reset or any log is
            // read.
            if (choice == DialogResult.Cancel) {
                return null;
            }

            // The log is written at debug level only when it is non-empty.
            string testLog = serverTestForm.GetTestLog();

            if (testLog != null && testLog.Length > 0) {
                ilog.Debug(Properties.Resources.IDS_FUNC_DEBUG + Environment.NewLine + testLog);
            }

            Cursor.Current = Cursors.Default;

            // Success always goes to TestFinishedPage. A failure goes there only when a log was
            // produced. A failure with no log returns this page's own name.
            if (serverTestForm.TestWasSuccessful == true) {
                TestFinishedPage testFinishedPage = (TestFinishedPage)Wizard.GetWizardPage("TestFinishedPage");
                testFinishedPage.TestLog = testLog;
                testFinishedPage.TestSuccessful = true;
                testFinishedPage.PreviousPage = Name;

                return ("TestFinishedPage");
            }

            // The finished page is given this page's name as PreviousPage, so it can come back
            // here.
            if ((testLog != null) &&
                 (testLog.Length > 0)) {
                TestFinishedPage testFinishedPage = (TestFinishedPage)Wizard.GetWizardPage("TestFinishedPage");
                testFinishedPage.PreviousPage = Name;
                testFinishedPage.TestLog = testLog;
                testFinishedPage.TestSuccessful = false;

                return ("TestFinishedPage");
            }

            return (Name);
        }

        /// <summary>
        ///  Determines what page to go to when the Back button is clicked.
        /// </summary>
        /// <returns>The name of the page to go to.</returns>
        protected internal override String OnWizardBack() {
            Cursor.Current = Cursors.WaitCursor;

            // Back always goes to LogicalHowTestPage, whatever was selected.
            return ("LogicalHowTestPage");
        }

        /// <summary>
        ///  Populates the select form; the server drop-down list box with server names and machine domains 
        ///  based on the selected logical server in the Logical name drop-down list box.  Also, populate
        ///  the Machine drop-down list box with the machine names that server the logical server's metadata.  
        ///  The user can choose a machine name but it is not required.
        /// </summary>
        /// <returns>By default, it returns <see langword="true"/></returns>
        protected internal override bool OnSetActive() {
            // When the base page refuses activation, nothing is loaded and false is passed on.
            if (!base.OnSetActive()) {
                return (false);
            }

            // Clearing the cached service means a server with no service name shows an empty field
            // rather than one left from an earlier visit.
            m_strService = null;

            // Loaded once per page instance; later activations reuse the same list data and
            // bindings. The protocol combo is not rebound here; its source is chosen whenever the
            // server type changes.
            if (m_listDataSet == null) {
                m_listDataSet = StaticMethods.GetListDataSource();

                m_cmbEncryptionAlgorithm.DataSource = m_listDataSet.Algorithms;
                m_cmbEncryptionLevel.DataSource = m_listDataSet.EncryptionLevels;
                m_cmbServerType.DataSource = m_listDataSet.ServerTypes;
                m_cmbPackage.DataSource = m_listDataSet.AuthPackages;
            }

            // The wizard must be a BaseWizardForm; the cast throws otherwise.
            BaseWizardForm wizardForm = (BaseWizardForm)Wizard;
            m_userContext = wizardForm.CurrentUserContextUtility;
            // Read again on every activation, so a change made on an earlier page switches the
            // mode the next time this page is shown.
            m_bTestWithUserContext = m_userContext.TestWithUserContext;

            // Make a note of what's selected so it can be used after the refresh
            int intLogicalName = m_cmbLogicalName.SelectedIndex;
            // All three indexes are kept so the earlier selection can be put back after
            // UpdateDisplay rebuilds every list.
            int intServerName = m_cmbServerName.SelectedIndex;
            int intMachineName = m_cmbMachineName.SelectedIndex;
            string strLogicalName = null;
            if (intLogicalName != -1) {
                strLogicalName = (string)m_cmbLogicalName.Items[intLogicalName];
            }

            // UpdateDisplay clears and refills the lists, so the indexes saved above are the only
            // record of the previous choice.
            UpdateDisplay();

            // Only perform this search if we're going back to the same metadata server as the
            // previously selected one WITHOUT a reload. In cases where we either use a new 
            // bootstrap server or the "reload" button, we'll use the first count of
            // machinename/logicalname
            if ((intLogicalName != -1) &&
                (m_cmbLogicalName.Items.Count > intLogicalName) &&
                (intLogicalName != -1) &&
                (strLogicalName.Equals((string)m_cmbLogicalName.Items[intLogicalName]))) {
                // The saved indexes are restored only if the same logical name still sits at the
                // same position. For example, an old index of 1 with "Sales" is restored only if
                // item 1 is still "Sales"; otherwise the defaults chosen during the refresh stay.
                if (m_cmbServerName.Items.Count > intServerName) {
                    m_cmbServerName.SelectedIndex = intServerName;

                    if (m_cmbMachineName.Items.Count > intMachineName)
                        m_cmbMachineName.SelectedIndex = intMachineName;
                }
            }

            // The Next button is relabelled for this page because pressing it runs the test.
            Wizard.SetNextText(Properties.Resources.IDS_TEST);
            Wizard.SetWizardButtons(WizardButtons.Back | WizardButtons.Next);

            // With no logical names the page cannot be used: the user is told and activation
            // returns false, after the buttons were already set.
            if (m_cmbLogicalName.Items.Count == 0) {
                MessageBoxOptions Options = 0;
                if (RightToLeft == RightToLeft.Yes) {
                    Options = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                }
                MessageBox.Show(this, Properties.Resources.IDS_NOLOGICALNAMES, Properties.Resources.IDS_NOLOGICALNAMES_CAPTION,
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, Options);
                return (false);
            }

            return (true);
        }

        /// <summary>
        ///  Updates the Logican names we recieve from the objectFactory and populates the logical name boxes.
        /// </summary>        
        private void UpdateLogicalNames() {
            // Only this refresh asks the user context with true; the server-name and detail
            // lookups pass false.
            SelviFen.ObjectFactoryMulti2 objectFactoryMulti = m_userContext.GetObjectFactoryMulti(true);
            if (objectFactoryMulti == null) {
                if (log != null) {
                    log.Fatal(Properties.Resources.ERR_FATAL + Properties.Resources.ERR_OBJECTFACTORYMULTI + Properties.Resources.ERR_REINSTALL_CLIENT);
                }

                Application.Exit();
            }

            Cursor.Current = Cursors.WaitCursor;

            IEnumerator logicalNames = objectFactoryMulti.LogicalNameDefs.GetEnumerator();
            // The previous index is read before Clear, because clearing the list drops the
            // selection.
            int Selected = m_cmbLogicalName.SelectedIndex;

            m_cmbLogicalName.Items.Clear();
            while (logicalNames.MoveNext()) {
                SelviFen.LogicalNameDef logicalName = (SelviFen.LogicalNameDef)logicalNames.Current;
                // Definitions whose class identifier matches this fixed value, compared in upper
                // case, are left out of the list.
                if (!logicalName.ClassIdentifier.ToUpper().Equals("B379C9C1-89E0-4E72-BA43-6A416899B5DD"))
                {
                    m_cmbLogicalName.Items.Add(logicalName.LogicalName);
                }

            }

            // A previous index above 0 that still fits is kept. Index 0 or -1 falls through to
            // selecting the first entry. Setting SelectedIndex raises
            // m_cmbLogicalName_SelectedIndexChanged when the index changes, which runs
            // UpdateServerNames.
            if ((Selected < m_cmbLogicalName.Items.Count) && (Selected > 0)) {
                m_cmbLogicalName.SelectedIndex = Selected;
            } else
            if (m_cmbLogicalName.Items.Count > 0) {
                m_cmbLogicalName.SelectedIndex = 0;
            }
        }

        /// <summary>
        ///  Determines the server names from the logical name by using the ObjectFactoryMulti
        /// </summary>
        private void UpdateServerNames() {
            Array serverNames = null;

            // The logical name combo must have a selection here; an index of -1 would fail on the
            // Items lookup.
            SelviFen.ObjectFactoryMulti2 objectFactoryMulti = m_userContext.GetObjectFactoryMulti(false);

            if (objectFactoryMulti == null) {
                if (log != null) {
                    log.Fatal(Properties.Resources.ERR_FATAL + Properties.Resources.ERR_OBJECTFACTORYMULTI + Properties.Resources.ERR_REINSTALL_CLIENT);
                }

                Application.Exit();
            }

            // The server names come back through an out array, and the loop below copies them as
            // strings.
            objectFactoryMulti.ServerDefs.GetNamesByLogicalName((string)m_cmbLogicalName.Items[m_cmbLogicalName.SelectedIndex],
                                                                out serverNames);

            m_cmbServerName.Items.Clear();
            foreach (string name in serverNames) {
                m_cmbServerName.Items.Add(name);
            }

            // Select the first name by default so that we can display machine names
            if (m_cmbServerName.Items.Count > 0) {
                // Setting the index raises m_cmbServerName_SelectedIndexChanged, which runs
                // UpdateServerDetails, so choosing a logical name reloads all server details.
                m_cmbServerName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Updates the Server Details. It populates the server's standard metadata (machine name, map, domain),
        /// encription and extra data if present.
        /// </summary>
        private void UpdateServerDetails() {
            // Determine which server is selected.
            SelviFen.ServerDefs serverDefs;
            SelviFen.ObjectFactoryMulti2 objectFactoryMulti = m_userContext.GetObjectFactoryMulti(false);
            if (objectFactoryMulti == null) {
                if (log != null) {
                    log.Fatal(Properties.Resources.ERR_FATAL + Properties.Resources.ERR_OBJECTFACTORYMULTI + Properties.Resources.ERR_REINSTALL_CLIENT);
                }

                Application.Exit();
            }
            serverDefs = objectFactoryMulti.ServerDefs;
            // The server definition is looked up by the selected server name.
            SelviFen.IServerDef serverDef = serverDefs.Item((string)m_cmbServerName.Items[m_cmbServerName.SelectedIndex]);

            m_cmbMachineName.Items.Clear();

            // MachineDNSName holds either one string or an array of names. Both are added in
            // order, and the first becomes the selection.
            if (serverDef.MachineDNSName is string) {
                m_cmbMachineName.Items.Add((string)serverDef.MachineDNSName);
            } else
            if (serverDef.MachineDNSName is System.Array) {
                System.Array machineNames = (System.Array)serverDef.MachineDNSName;
                foreach (string machineName in machineNames) {
                    m_cmbMachineName.Items.Add(machineName);
                }
            }

            m_cmbMachineName.SelectedIndex = 0;

            // Now determine the encryption algorithm
            string strEncryption = string.Empty;

            // The algorithm can also be a string or an array. Only the first array element is
            // used, and an empty array gives an empty string.
            if (serverDef.BridgeEncryptionAlgorithm is string) {
                strEncryption = (string)serverDef.BridgeEncryptionAlgorithm;
            } else
            if (serverDef.BridgeEncryptionAlgorithm is System.Array) {
                System.Array oAlgorithms = (System.Array)serverDef.BridgeEncryptionAlgorithm;
                if (oAlgorithms.Length > 0) {
                    strEncryption = (string)oAlgorithms.GetValue(0);
                } else {
                    strEncryption = string.Empty;
                }
            }

            // FindString matches by prefix. When nothing matches, the text is written straight
            // into the editable combo, and OnWizardNext reads it back from Text.
            int nIndex = m_cmbEncryptionAlgorithm.FindString(strEncryption);
            if (nIndex == -1) {
                m_cmbEncryptionAlgorithm.Text = strEncryption;
            } else {
                m_cmbEncryptionAlgorithm.SelectedIndex = nIndex;
            }

            // Determine the encryption level
            long EncryptionLevel = (int)serverDef.BridgeEncryptionLevel;
            // Widened to long so the value can match the LevelValue entries; setting it raises
            // m_cmbEncryptionLevel_SelectedIndexChanged, which enables or disables the algorithm
            // box.
            m_cmbEncryptionLevel.SelectedValue = EncryptionLevel;

            // Set the server type of the selected server
            m_cmbServerType.SelectedValue = serverDef.ClassIdentifier;

            // Set the tool tip for the machine name equal to its description
            m_tipDescription.SetToolTip(m_cmbMachineName, serverDef.Description);

            // Set the domain value
            m_txtDomain.Text = serverDef.DomainName;

            // Get SVID if available
            if (serverDef.ExtraNameValuePairs.Contains("SVID")) {
                // The SVID value starts five characters after the key: four for "SVID" and one
                // separator. For example, "A=1,SVID=abc,B=2" gives "abc,B=2", which is then cut at
                // the first comma to "abc".
                int SVIDIndex = serverDef.ExtraNameValuePairs.IndexOf("SVID");
                string svid = serverDef.ExtraNameValuePairs.Substring(SVIDIndex + 5);
                if (svid.Contains(",")) {
                    int SVIDMaxLength = svid.IndexOf(",");
                    svid = svid.Substring(0, SVIDMaxLength);
                }
                m_txtSVID.Text = svid;
            } else {
                m_txtSVID.Text = "";
            }

            // Both are cached before UpdatePortService, which shows whichever one the radio
            // buttons select.
            m_intPort = serverDef.Port;
            m_strService = serverDef.ServiceName;

            UpdatePortService();

            // Determine the selected protocol
            long Protocol = (int)serverDef.Protocol;
            // The server type was set just above, so its handler has already picked the protocol
            // list this value is matched against. Selecting the value then runs the protocol
            // handler, which shows or hides the bridge and authentication groups.
            m_cmbProtocol.SelectedValue = Protocol;

            // Credential fields are handled only for bridge protocols; for other protocols they
            // keep their earlier state.
            if ((serverDef.Protocol == SelviFen.Protocols.ProtocolBridge) ||
                (serverDef.Protocol == SelviFen.Protocols.ProtocolBridgeSSL)) {
                m_txtUsername.Enabled = true;
                m_txtPassword.Enabled = true;

                // The authentication service decides the credential fields: "Metadata" reuses a
                // login, "Prompt" clears them, and anything else uses the server's security
                // package or else a login.
                if (serverDef.AuthenticationService.Equals("Metadata")) {
                    //  In the metadata case, get the username and password out of the session information.
                    if ((m_username == null) && (m_password == null)) {
                        // Used only while neither static credential has been set; later loads
                        // reuse what was typed or loaded before. Writing the text fires the
                        // TextChanged handlers, which copy it into the statics.
                        BaseWizardForm baseWizardForm = (BaseWizardForm)Wizard;
                        MetadataConfiguration currentMConfiguration = baseWizardForm.CurrentMetadataConfiguration;
                        SelviFen.LoginDef loginDef = currentMConfiguration.MetadataLoginDef;
                        m_txtUsername.Text = loginDef.LoginName;
                        m_txtPassword.Text = loginDef.Password;
                    } else {
                        // A null static is shown as an empty string.
                        m_txtUsername.Text = (m_username == null) ? "" : m_username;
                        m_txtPassword.Text = (m_password == null) ? "" : m_password;
                    }

                    // Metadata forces the username/password package (index 0) and locks the
                    // package choice.
                    m_txtSPN.Text = string.Empty;
                    m_txtPackageList.Text = string.Empty;
                    m_cmbPackage.SelectedIndex = 0;
                    m_cmbPackage.Enabled = false;

                    // In user-context mode the credentials come from the existing login, so the
                    // fields are locked as well.
                    if (m_bTestWithUserContext) {
                        m_txtUsername.Enabled = false;
                        m_txtPassword.Enabled = false;
                    }
                } else
                if (serverDef.AuthenticationService.Equals("Prompt")) {
                    // Prompt clears the credentials and locks the package to index 0.
                    m_txtPassword.Clear();
                    m_txtUsername.Clear();
                    m_txtSPN.Text = string.Empty;
                    m_txtPackageList.Text = string.Empty;
                    m_cmbPackage.SelectedIndex = 0;
                    m_cmbPackage.Enabled = false;
                } else {
                    // Other services let the user choose the package. A known package name is
                    // mapped to its index: Kerberos 1, Negotiate 2, NTLM 3. A name that matches
                    // none leaves the index unchanged.
                    m_cmbPackage.Enabled = true;

                    // A null or empty security package falls back to username/password at index 0,
                    // seeded the same way as the metadata case.
                    if ((serverDef.BridgeSecurityPackage != null) &&
                        (serverDef.BridgeSecurityPackage.Length > 0)) {
                        string strPackage = serverDef.BridgeSecurityPackage;

                        m_txtPassword.Clear();
                        m_txtUsername.Clear();

                        if (strPackage.Equals(Properties.Resources.IDS_FUNC_KERBEROS)) {
                            m_cmbPackage.SelectedIndex = 1;
                            m_txtSPN.Text = serverDef.BridgeServicePrincipalName;
                        } else
                        if (strPackage.Equals(Properties.Resources.IDS_FUNC_NEGOTIATE)) {
                            m_cmbPackage.SelectedIndex = 2;
                            m_txtSPN.Text = serverDef.BridgeServicePrincipalName;
                            m_txtPackageList.Text = serverDef.BridgeSecurityPackageList;
                        } else
                        if (strPackage.Equals(Properties.Resources.IDS_FUNC_NTLM)) {
                            m_cmbPackage.SelectedIndex = 3;
                            m_txtSPN.Text = string.Empty;
                            m_txtPackageList.Text = string.Empty;
                        }
                    } else {
                        if ((m_username == null) && (m_password == null)) {
                            BaseWizardForm baseWizardForm = (BaseWizardForm)Wizard;
                            MetadataConfiguration currentMConfiguration = baseWizardForm.CurrentMetadataConfiguration;
                            SelviFen.LoginDef loginDef = currentMConfiguration.MetadataLoginDef;
                            m_txtUsername.Text = loginDef.LoginName;
                            m_txtPassword.Text = loginDef.Password;
                        } else {
                            m_txtUsername.Text = (m_username == null) ? "" : m_username;
                            m_txtPassword.Text = (m_password == null) ? "" : m_password;
                        }

                        m_cmbPackage.SelectedIndex = 0;
                        m_txtSPN.Text = string.Empty;
                        m_txtPackageList.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        ///  Updates either the Port or Service value.
        /// </summary>
        private void UpdatePortService() {
            // When neither radio is checked the text is left unchanged.
            if (m_radioPort.Checked == true) {
                m_txtPortService.Text = m_intPort.ToString(CultureInfo.CurrentCulture);
            } else
            if (m_radioService.Checked == true) {
                m_txtPortService.Text = m_strService;
            }
        }

        /// <summary>
        /// Updates the logic names, server names and server details starting at the top of
        /// the "chain" and working down.
        /// <seealso cref="UpdateLogicalNames"/>
        /// <seealso cref="UpdateServerNames"/>
        /// <seealso cref="UpdateServerDetails"/>
        /// </summary>
        private void UpdateDisplay() {
            // UpdateServerNames and UpdateServerDetails assume a selected logical name and server
            // name, so each runs only when the list above it has items.
            try {
                UpdateLogicalNames();

                if (m_cmbLogicalName.Items.Count > 0) {
                    UpdateServerNames();

                    if (m_cmbServerName.Items.Count > 0) {
                        m_grpServer.Enabled = true;
                        UpdateServerDetails();
                    } else {
                        m_grpServer.Enabled = false;
                    }

                    // In user-context mode only the authentication group is editable, overriding
                    // the server-group state set just above.
                    if (m_bTestWithUserContext) {
                        m_grpServer.Enabled = false;
                        m_grpBridge.Enabled = false;
                        m_grpAuthentication.Enabled = true;
                    } else {
                        m_grpBridge.Enabled = true;
                        m_grpAuthentication.Enabled = true;
                    }
                }
            } catch (System.Runtime.InteropServices.COMException comEx) {
                // A COM failure anywhere in the chain is logged at debug level, and the lists stay
                // as far as they were filled.
                log.Debug(Properties.Resources.ERR_DEBUG, comEx);
            }
        }

        private void m_cmbLogicalName_SelectedIndexChanged(object sender, EventArgs e) {
            // Rebuilds the server list, which in turn reloads the details of its first entry.
            UpdateServerNames();
        }

        private void m_cmbServerName_SelectedIndexChanged(object sender, EventArgs e) {
            // Keeps the detail fields in step with the chosen server.
            UpdateServerDetails();
        }

        /// <summary>
        ///  Shows the bridge and authentication settings only for protocols other than COM.
        /// </summary>
        private void m_cmbProtocol_SelectedIndexChanged(object sender, EventArgs e) {
            // Value 0 is the COM protocol, for which OnWizardNext ignores the bridge and
            // authentication settings, so both groups are hidden.
            long selectedProtocol = (long)m_cmbProtocol.SelectedValue;
            if (selectedProtocol == 0) {
                m_grpBridge.Visible = false;
                m_grpAuthentication.Visible = false;
            } else {
                m_grpBridge.Visible = true;
                m_grpAuthentication.Visible = true;
            }
        }

        /// <summary>
        ///  Enables the encryption algorithm only when an encryption level is set.
        /// </summary>
        private void m_cmbEncryptionLevel_SelectedIndexChanged(object sender, EventArgs e) {
            // Level 0 means no encryption, so no algorithm can be chosen.
            long selectedLevel = (long)m_cmbEncryptionLevel.SelectedValue;
            if (selectedLevel == 0) {
                m_cmbEncryptionAlgorithm.Enabled = false;
            } else {
                m_cmbEncryptionAlgorithm.Enabled = true;
            }
        }

        private void m_radioPort_CheckedChanged(object sender, EventArgs e) {
            // Checking either radio unchecks the other, so this handler runs on every switch and
            // shows the cached port or service.
            UpdatePortService();
        }

        /// <summary>
        ///  Shows the fields that belong to the selected authentication package.
        /// </summary>
        private void m_cmbPackage_SelectedIndexChanged(object sender, EventArgs e) {
            // Layout is suspended while several labels and boxes change visibility at once.
            SuspendLayout();

            // Index 0 shows username and password. Index 3 shows no fields. Index 1 shows the SPN,
            // and index 2 the SPN and package list, the same fields OnWizardNext reads for each
            // index.
            if (m_cmbPackage.SelectedIndex == 0) {
                m_lblUsername.Visible = true;
                m_txtUsername.Visible = true;
                m_lblPassword.Visible = true;
                m_txtPassword.Visible = true;
                m_lblSPN.Visible = false;
                m_txtSPN.Visible = false;
                m_lblPackageList.Visible = false;
                m_txtPackageList.Visible = false;
            } else
            if (m_cmbPackage.SelectedIndex == 3) {
                m_lblUsername.Visible = false;
                m_txtUsername.Visible = false;
                m_lblPassword.Visible = false;
                m_txtPassword.Visible = false;
                m_lblSPN.Visible = false;
                m_txtSPN.Visible = false;
                m_lblPackageList.Visible = false;
                m_txtPackageList.Visible = false;
            } else {
                m_lblUsername.Visible = false;
                m_txtUsername.Visible = false;
                m_lblPassword.Visible = false;
                m_txtPassword.Visible = false;
                m_lblSPN.Visible = true;
                m_txtSPN.Visible = true;

                if (m_cmbPackage.SelectedIndex == 2) {
                    m_lblPackageList.Visible = true;
                    m_txtPackageList.Visible = true;
                } else {
                    m_lblPackageList.Visible = false;
                    m_txtPackageList.Visible = false;
                }
            }

            ResumeLayout();
            Refresh();
        }

        /// <summary>
        ///  Picks the protocol list that fits the selected server type.
        /// </summary>
        private void m_cmbServerType_SelectedIndexChanged(object sender, EventArgs e) {
            // These two server type values keep the full protocol list; every other type gets the
            // bridge-only list. Replacing the data source can change the selected protocol and so
            // run the protocol handler.
            if (((string)m_cmbServerType.SelectedValue == "440196D4-90F0-11D0-9F41-00A024BB830C") ||
                ((string)m_cmbServerType.SelectedValue == "15931E31-667F-11D5-8804-00C04F35AC8C")) {
                m_cmbProtocol.DataSource = m_listDataSet.ActualProtocols;
            } else {
                m_cmbProtocol.DataSource = m_listDataSet.ActualBridgeProtocol;
            }
        }

        /// <summary>
        ///  Validates the port or trims the service name.
        /// </summary>
        private void m_txtPortService_Validating(object sender, CancelEventArgs e) {
            // Errors are shown through the error provider only; the event is never cancelled, so
            // focus can still move on and OnWizardNext checks the port again.
            if (m_radioPort.Checked == true) {
                try {
                    // An empty string clears the error icon; any other text shows it next to the
                    // box.
                    int intPort = int.Parse(m_txtPortService.Text, CultureInfo.CurrentCulture);
                    if (StaticMethods.IsPortValid(intPort)) {
                        m_portErrorProvider.SetError(m_txtPortService, string.Empty);
                    } else {
                        m_portErrorProvider.SetError(m_txtPortService, Properties.Resources.IDS_INVALID_TCPPORT);
                    }
                } catch (FormatException) {
                    m_portErrorProvider.SetError(m_txtPortService, Properties.Resources.IDS_INVALID_INTEGER);
                } catch (OverflowException) {
                    m_portErrorProvider.SetError(m_txtPortService, Properties.Resources.IDS_INVALID_TCPPORT);
                }
            } else {
                // Service names are trimmed in place, and any error icon left from port mode is
                // cleared.
                m_txtPortService.Text = m_txtPortService.Text.Trim();
                m_portErrorProvider.SetError(m_txtPortService, string.Empty);
            }
        }

        private void m_txtPassword_TextChanged(object sender, EventArgs e) {
            // Copies every change, including programmatic loads, into the static shared across
            // instances.
            m_password = m_txtPassword.Text;
        }

        private void m_txtUsername_TextChanged(object sender, EventArgs e) {
            // Same as the password handler: the typed or loaded username persists in the static
            // field for later server loads.
            m_username = m_txtUsername.Text;
        }
    }
}
