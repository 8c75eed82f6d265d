namespace BRATALIA.Itconfig.Library.WizardPages.ServerTest
{
	using System;
	using System.Globalization;
	using System.Security;
	using System.Windows.Forms;

	using log4net;

	using BRATALIA.AuthenticationService.SecureStringExtention;
	using BRATALIA.Itconfig.Library.Forms;
	using BRATALIA.Itconfig.Library.Utilities;
	using BRATALIA.Itconfig.Library.WizardDialog;

	/// <summary>
	/// Tests a server that no server definition describes: the user enters the server type,
	/// machine, protocol, port, encryption and credentials, Next (labelled Test) builds a server
	/// definition from them and runs ServerTestForm on it, and TestFinishedPage shows the log.
	/// HowTestPage's manual route leads here.
	/// </summary>
	internal class ManualTestPage : InteriorWizardPage
	{
		private static readonly ILog ilog = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private Label m_lblServerType;
		private ComboBox m_cmbServerType;
		private Label m_lblMachineName;
		private TextBox m_txtMachineName;
		private Label m_lblProtocol;
		private ComboBox m_cmbProtocol;
		private Label m_lblPort;
		private TextBox m_txtPort;
		private Label m_lblEncryptionLevel;
		private ComboBox m_cmbEncryptionLevel;
		private Label m_lblEncryptionAlgorithm;
		private ComboBox m_cmbEncryptionAlgorithm;
		private Label m_lblPackage;
		private ComboBox m_cmbPackage;
		private Label m_lblUsername;
		private TextBox m_txtUsername;
		private Label m_lblPassword;
		private TextBox m_txtPassword;
		private Label m_lblSPN;
		private TextBox m_txtSPN;
		private Label m_lblPackageList;
		private TextBox m_txtPackageList;

		private ListDataSet m_listDataSet;

		public ManualTestPage()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();

			this.m_titleLabel.Text = "Manual Server Test";
			this.m_subtitleLabel.Text = "Enter the connection settings of the server to test, then click Test.";

			int y = 68;
			this.m_cmbServerType = AddComboBox("m_cmbServerType", "Server &type:", ref y, out this.m_lblServerType);
			this.m_cmbServerType.DisplayMember = "ServerText";
			this.m_cmbServerType.ValueMember = "ServerGUIDValue";
			this.m_txtMachineName = AddTextBox("m_txtMachineName", "&Machine name:", ref y, out this.m_lblMachineName);
			this.m_cmbProtocol = AddComboBox("m_cmbProtocol", "P&rotocol:", ref y, out this.m_lblProtocol);
			this.m_cmbProtocol.DisplayMember = "ProtocolText";
			this.m_cmbProtocol.ValueMember = "ProtocolValue";
			this.m_txtPort = AddTextBox("m_txtPort", "P&ort:", ref y, out this.m_lblPort);
			this.m_cmbEncryptionLevel = AddComboBox("m_cmbEncryptionLevel", "&Encryption level:", ref y, out this.m_lblEncryptionLevel);
			this.m_cmbEncryptionLevel.DisplayMember = "LevelText";
			this.m_cmbEncryptionLevel.ValueMember = "LevelValue";
			this.m_cmbEncryptionAlgorithm = AddComboBox("m_cmbEncryptionAlgorithm", "Encryption &algorithm:", ref y, out this.m_lblEncryptionAlgorithm);
			// Editable, like the one on LogicalTestPage, so an algorithm not listed can be typed.
			this.m_cmbEncryptionAlgorithm.DropDownStyle = ComboBoxStyle.DropDown;
			this.m_cmbEncryptionAlgorithm.DisplayMember = "ListText";
			this.m_cmbEncryptionAlgorithm.ValueMember = "ListText";
			this.m_cmbPackage = AddComboBox("m_cmbPackage", "Authentication &package:", ref y, out this.m_lblPackage);
			this.m_cmbPackage.DisplayMember = "PackageText";
			this.m_cmbPackage.ValueMember = "PackageValue";

			// The credentials and the service principal share two rows; the package shows one set.
			int yCredentials = y;
			this.m_txtUsername = AddTextBox("m_txtUsername", "&User name:", ref y, out this.m_lblUsername);
			this.m_txtPassword = AddTextBox("m_txtPassword", "Pass&word:", ref y, out this.m_lblPassword);
			this.m_txtPassword.UseSystemPasswordChar = true;
			y = yCredentials;
			this.m_txtSPN = AddTextBox("m_txtSPN", "&Service principal name:", ref y, out this.m_lblSPN);
			this.m_txtPackageList = AddTextBox("m_txtPackageList", "Package &list:", ref y, out this.m_lblPackageList);

			this.m_cmbServerType.SelectedIndexChanged += new EventHandler(this.m_cmbServerType_SelectedIndexChanged);
			this.m_cmbProtocol.SelectedIndexChanged += new EventHandler(this.m_cmbProtocol_SelectedIndexChanged);
			this.m_cmbEncryptionLevel.SelectedIndexChanged += new EventHandler(this.m_cmbEncryptionLevel_SelectedIndexChanged);
			this.m_cmbPackage.SelectedIndexChanged += new EventHandler(this.m_cmbPackage_SelectedIndexChanged);

			this.Name = "ManualTestPage";
			this.ResumeLayout(false);
		}

		private Label AddLabel(string text, int y)
		{
			Label label = new Label();
			label.Text = text;
			label.SetBounds(20, y + 3, 150, 18);
			this.Controls.Add(label);
			return label;
		}

		private ComboBox AddComboBox(string name, string text, ref int y, out Label label)
		{
			label = AddLabel(text, y);
			ComboBox comboBox = new ComboBox();
			comboBox.Name = name;
			comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.SetBounds(175, y, 300, 21);
			this.Controls.Add(comboBox);
			y += 26;
			return comboBox;
		}

		private TextBox AddTextBox(string name, string text, ref int y, out Label label)
		{
			label = AddLabel(text, y);
			TextBox textBox = new TextBox();
			textBox.Name = name;
			textBox.SetBounds(175, y, 300, 20);
			this.Controls.Add(textBox);
			y += 26;
			return textBox;
		}

		protected internal override bool OnSetActive()
		{
			if (!base.OnSetActive())
			{
				return false;
			}

			// The lists are loaded and bound once per page instance, as on LogicalTestPage.
			if (m_listDataSet == null)
			{
				m_listDataSet = StaticMethods.GetListDataSource();

				m_cmbEncryptionAlgorithm.DataSource = m_listDataSet.Algorithms;
				m_cmbEncryptionLevel.DataSource = m_listDataSet.EncryptionLevels;
				m_cmbPackage.DataSource = m_listDataSet.AuthPackages;
				m_cmbServerType.DataSource = m_listDataSet.ServerTypes;
				UpdatePackageFields();
			}

			// The Next button is relabelled so it starts the test.
			Wizard.SetNextText(Properties.Resources.IDS_TEST);
			Wizard.SetCancelText(null);
			Wizard.SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
			return true;
		}

		protected internal override string OnWizardBack()
		{
			return "HowTestPage";
		}

		/// <summary>
		/// Builds the server definition from the entries and tests it. Returns TestFinishedPage
		/// when the test succeeded or left a log, and null (staying here) after an entry was
		/// refused or the test was cancelled.
		/// </summary>
		protected internal override string OnWizardNext()
		{
			MessageBoxOptions options = (MessageBoxOptions)0;
			if (RightToLeft == RightToLeft.Yes)
			{
				options = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
			}

			string serverType = (string)m_cmbServerType.SelectedValue;
			string machineName = m_txtMachineName.Text.Trim();
			if (machineName.Length == 0)
			{
				MessageBox.Show(this, Properties.Resources.IDS_INVALID_MACHINENAME, Properties.Resources.IDS_CORRECTERROR_CAPTION,
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, options);
				return null;
			}

			SelviFen.ServerDef serverDef;
			string username = null;
			SecureString password = null;

			if (!IsBridge())
			{
				serverDef = StaticMethods.CreateServerDef(machineName, serverType, SelviFen.Protocols.ProtocolCom, 0, null, null,
					SelviFen.EncryptionLevels.EncryptNone, null, null, null);
			}
			else
			{
				int port;
				try
				{
					port = int.Parse(m_txtPort.Text, CultureInfo.CurrentCulture);
				}
				catch (FormatException)
				{
					MessageBox.Show(this, Properties.Resources.IDS_INVALID_INTEGER, Properties.Resources.IDS_INVALID_INTEGER_CAPTION,
									MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, options);
					return null;
				}
				catch (OverflowException)
				{
					port = 0;
				}
				if (!StaticMethods.IsPortValid(port))
				{
					MessageBox.Show(this, Properties.Resources.IDS_INVALID_TCPPORT, Properties.Resources.IDS_INVALID_TCPPORT_CAPTION,
									MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, options);
					return null;
				}

				SelviFen.EncryptionLevels level = (SelviFen.EncryptionLevels)(long)m_cmbEncryptionLevel.SelectedValue;
				// Package indexes follow the AuthPackages list order: 0 is user name and password,
				// 1 Kerberos, 2 Negotiate, 3 NTLM (which has no service principal name).
				int package = m_cmbPackage.SelectedIndex;
				if (package <= 0)
				{
					username = m_txtUsername.Text;
					password = m_txtPassword.Text.ConvertToSecureString();
					serverDef = StaticMethods.CreateServerDef(machineName, serverType, SelviFen.Protocols.ProtocolBridge, port, null,
						m_cmbEncryptionAlgorithm.Text, level, null, null, null);
				}
				else
				{
					serverDef = StaticMethods.CreateServerDef(machineName, serverType, SelviFen.Protocols.ProtocolBridge, port, null,
						m_cmbEncryptionAlgorithm.Text, level, null, null, m_cmbPackage.SelectedValue as string,
						package == 3 ? string.Empty : m_txtSPN.Text, package == 2 ? m_txtPackageList.Text : string.Empty, null);
				}
			}

			ServerTestForm serverTestForm = new ServerTestForm(serverDef, serverType, username, password);
			Cursor.Current = Cursors.WaitCursor;
			DialogResult choice = serverTestForm.ShowDialog(Wizard);
			Cursor.Current = Cursors.Default;
			if (choice == DialogResult.Cancel)
			{
				return null;
			}

			string testLog = serverTestForm.GetTestLog();
			if (testLog != null && testLog.Length > 0)
			{
				ilog.Debug(Properties.Resources.IDS_FUNC_DEBUG + Environment.NewLine + testLog);
			}
			else if (!serverTestForm.TestWasSuccessful)
			{
				return null;
			}

			TestFinishedPage testFinishedPage = (TestFinishedPage)Wizard.GetWizardPage("TestFinishedPage");
			testFinishedPage.PreviousPage = Name;
			testFinishedPage.TestLog = testLog;
			testFinishedPage.TestSuccessful = serverTestForm.TestWasSuccessful;
			return "TestFinishedPage";
		}

		/// <summary>
		/// True unless the COM protocol (value 0) is chosen.
		/// </summary>
		private bool IsBridge()
		{
			return !(m_cmbProtocol.SelectedValue is long) || (long)m_cmbProtocol.SelectedValue != 0;
		}

		/// <summary>
		/// Only the workspace and stored process servers can be reached by COM as well; every other
		/// type is offered the bridge protocol only (the rule of LogicalTestPage).
		/// </summary>
		private void m_cmbServerType_SelectedIndexChanged(object sender, EventArgs e)
		{
			string serverType = m_cmbServerType.SelectedValue as string;
			if (serverType == "440196D4-90F0-11D0-9F41-00A024BB830C" ||
				serverType == "15931E31-667F-11D5-8804-00C04F35AC8C")
			{
				m_cmbProtocol.DataSource = m_listDataSet.ActualProtocols;
			}
			else
			{
				m_cmbProtocol.DataSource = m_listDataSet.ActualBridgeProtocol;
			}
		}

		/// <summary>
		/// COM has no port, encryption or sign-in settings.
		/// </summary>
		private void m_cmbProtocol_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool bridge = IsBridge();
			m_txtPort.Enabled = bridge;
			m_cmbEncryptionLevel.Enabled = bridge;
			m_cmbPackage.Enabled = bridge;
			m_txtUsername.Enabled = bridge;
			m_txtPassword.Enabled = bridge;
			m_txtSPN.Enabled = bridge;
			m_txtPackageList.Enabled = bridge;
			m_cmbEncryptionLevel_SelectedIndexChanged(sender, e);
		}

		/// <summary>
		/// The algorithm is chosen only when an encryption level other than none (0) is set.
		/// </summary>
		private void m_cmbEncryptionLevel_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_cmbEncryptionAlgorithm.Enabled = IsBridge() && m_cmbEncryptionLevel.SelectedValue is long &&
				(long)m_cmbEncryptionLevel.SelectedValue != 0;
		}

		private void m_cmbPackage_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdatePackageFields();
		}

		/// <summary>
		/// Shows the fields of the selected package: user name and password for none, the service
		/// principal name for Kerberos and Negotiate, the package list for Negotiate only.
		/// </summary>
		private void UpdatePackageFields()
		{
			int package = m_cmbPackage.SelectedIndex;
			bool credentials = package <= 0;
			m_lblUsername.Visible = m_txtUsername.Visible = credentials;
			m_lblPassword.Visible = m_txtPassword.Visible = credentials;
			m_lblSPN.Visible = m_txtSPN.Visible = package == 1 || package == 2;
			m_lblPackageList.Visible = m_txtPackageList.Visible = package == 2;
		}
	}
}
