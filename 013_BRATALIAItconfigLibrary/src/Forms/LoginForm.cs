/*
 * Modal login dialog that shows a username, a password, a server name label and a save-password
 * checkbox, and hands the typed values back through properties. Each constructor runs the designer
 * setup, fills the fields from any non-null arguments and centres the form on its parent. The font
 * follows the system icon title font: a handler on the static UserPreferenceChanged event
 * reapplies it, and the FormClosing handler removes that subscription. OK and Cancel set
 * DialogResult and close, after which callers read Username, SecurePassword and SavePassword.
 */
using System;
using System.Security;
using System.ComponentModel;
using System.Drawing;
using Microsoft.Win32;
using System.Windows.Forms;

using BRATALIA.AuthenticationService.SecureStringExtention;

namespace BRATALIA.Itconfig.Library.Forms
{
	internal class LoginForm : Form
	{
		private Label m_labelUsername;
		private Label m_labelPassword;
		private TextBox m_textPassword;
		private TextBox m_textUsername;
		private Button m_btnCancel;
		private Button m_btnOK;
		private CheckBox m_cbSavePassword;
		private PictureBox m_picKey;
		private Label m_lblDescription;
		private Label m_lblServerName;
		private Label m_lblCredentialHandler;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components = null;

        /// <summary>
        /// Chains to the SecureString constructor with empty values, so both text boxes and the
        /// server label start blank.
        /// </summary>
        public LoginForm() : this(String.Empty, new SecureString(), String.Empty)
        {
        }

        /// <summary>
        /// Marked obsolete with error set to true, so any call to it fails to compile.
        /// </summary>
        [Obsolete("Use LoginForm(string,SecureString,string) instead.", true)]
        public LoginForm(string username, string password, string machineName)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Font=SystemFonts.IconTitleFont;
			// A static event keeps a reference to this form until the handler is removed in
			// Form1_FormClosing.
			SystemEvents.UserPreferenceChanged+=new UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
			this.FormClosing+=new FormClosingEventHandler(Form1_FormClosing);
			if(username!=null)
				m_textUsername.Text=username;
			if(password!=null)
				m_textPassword.Text=password;
			if(machineName!=null)
				m_lblServerName.Text=machineName;
			CenterToParent();
		}

        public LoginForm(string username, SecureString Password, string machineName)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.Font = SystemFonts.IconTitleFont;

            SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);

            this.FormClosing += new FormClosingEventHandler(Form1_FormClosing);
            // A null argument leaves the designer or resource text in place.
            if (username != null)
                m_textUsername.Text = username;
            if (Password != null)
                m_textPassword.Text = Password.ConvertToString();
            if (machineName != null)
                m_lblServerName.Text = machineName;

            CenterToParent();

        }

        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
		{
			// Only Window category changes reapply the font; other preference changes are ignored.
			if(e.Category==UserPreferenceCategory.Window)
				this.Font=SystemFonts.IconTitleFont;
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A freshly built delegate still removes the earlier one, because delegate equality
			// compares the target and the method.
			SystemEvents.UserPreferenceChanged-=new UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.m_picKey = new System.Windows.Forms.PictureBox();
            this.m_lblDescription = new System.Windows.Forms.Label();
            this.m_labelUsername = new System.Windows.Forms.Label();
            this.m_labelPassword = new System.Windows.Forms.Label();
            this.m_textPassword = new System.Windows.Forms.TextBox();
            this.m_textUsername = new System.Windows.Forms.TextBox();
            this.m_cbSavePassword = new System.Windows.Forms.CheckBox();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_lblServerName = new System.Windows.Forms.Label();
            this.m_lblCredentialHandler = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_picKey)).BeginInit();
            this.SuspendLayout();
            // 
            // m_picKey
            // 
            resources.ApplyResources(this.m_picKey, "m_picKey");
            this.m_picKey.Name = "m_picKey";
            this.m_picKey.TabStop = false;
            // 
            // m_lblDescription
            // 
            resources.ApplyResources(this.m_lblDescription, "m_lblDescription");
            this.m_lblDescription.Name = "m_lblDescription";
            this.m_lblDescription.Click += new System.EventHandler(this.m_lblDescription_Click);
            // 
            // m_labelUsername
            // 
            resources.ApplyResources(this.m_labelUsername, "m_labelUsername");
            this.m_labelUsername.Name = "m_labelUsername";
            // 
            // m_labelPassword
            // 
            resources.ApplyResources(this.m_labelPassword, "m_labelPassword");
            this.m_labelPassword.Name = "m_labelPassword";
            // 
            // m_textPassword
            // 
            resources.ApplyResources(this.m_textPassword, "m_textPassword");
            this.m_textPassword.Name = "m_textPassword";
            // 
            // m_textUsername
            // 
            resources.ApplyResources(this.m_textUsername, "m_textUsername");
            this.m_textUsername.Name = "m_textUsername";
            // 
            // m_cbSavePassword
            // 
            resources.ApplyResources(this.m_cbSavePassword, "m_cbSavePassword");
            this.m_cbSavePassword.Name = "m_cbSavePassword";
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_lblServerName
            // 
            resources.ApplyResources(this.m_lblServerName, "m_lblServerName");
            this.m_lblServerName.Name = "m_lblServerName";
            // 
            // m_lblCredentialHandler
            // 
            this.m_lblCredentialHandler.AllowDrop = true;
            resources.ApplyResources(this.m_lblCredentialHandler, "m_lblCredentialHandler");
            this.m_lblCredentialHandler.Name = "m_lblCredentialHandler";
            // 
            // LoginForm
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.m_lblCredentialHandler);
            this.Controls.Add(this.m_lblServerName);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_cbSavePassword);
            this.Controls.Add(this.m_labelUsername);
            this.Controls.Add(this.m_labelPassword);
            this.Controls.Add(this.m_textPassword);
            this.Controls.Add(this.m_textUsername);
            this.Controls.Add(this.m_lblDescription);
            this.Controls.Add(this.m_picKey);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.m_picKey)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		private void m_btnOK_Click(object sender, EventArgs e)
		{
			// The designer gives the Cancel button a DialogResult but not OK, so OK's result is
			// set here.
			this.DialogResult=DialogResult.OK;
			this.Close();
		}

		private void m_btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult=DialogResult.Cancel;
			this.Close();
		}

		public void SetTitle(string title)
		{
			this.Text=title;
		}

		/// <summary>
		/// This function will hide the m_lblDescription and show the m_lblCredentialHandler
		/// </summary>
		public void SetCredentialDescription()
		{
	
			// Swaps which of the two labels occupies the description area.
			m_lblDescription.Visible=false;
			m_lblCredentialHandler.Visible = true;
		}


		public string Username
		{
			get{return m_textUsername.Text;}
			set{m_textUsername.Text=value;}
		}
        [Obsolete("This is Obsolete, Use SecurePassword instead.",true)]
		public string Password
		{
			get{return m_textPassword.Text;}
			set{m_textPassword.Text=value;}
		}
        public SecureString SecurePassword
        {
            // Converts the current text on every read, so each call returns a separate
            // SecureString.
            get { return m_textPassword.Text.ConvertToSecureString(); }
            set { m_textPassword.Text = value.ConvertToString(); }
        }
        
        public bool SavePassword
		{
			get{return m_cbSavePassword.Checked;}
			set{m_cbSavePassword.Checked=value;}
		}

		/// <summary>
		/// Disabling only stops the user from toggling the box; SavePassword can still be set from
		/// code.
		/// </summary>
		public bool SavePasswordEnabled
		{
			get{return m_cbSavePassword.Enabled;}
			set{m_cbSavePassword.Enabled=value;}
		}

        private void m_lblDescription_Click(object sender, EventArgs e)
        {

        }
    }

    internal delegate void UpdateStatusTextDelegate(string status);

    internal delegate void OperationSuccessfulDelegate();

    internal delegate void OperationFailedDelegate(Exception ex);

    internal delegate void IncrementProgressBarDelegate();
}
