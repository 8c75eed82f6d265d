using System;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Runtime.InteropServices;
using BRATALIA.AuthenticationService.SecureStringExtention;
using BRATALIA.Itconfig.Library.ServerTests;
using BRATALIA.Itconfig.Library.Utilities;
using SelviFen;

namespace BRATALIA.Itconfig.Library.Forms
{
	/// <summary>
	/// Dialog that runs a connection test against a server and reports its progress.
	/// </summary>
	internal class ServerTestForm : System.Windows.Forms.Form
	{
		#region Member Variables
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ProgressBar m_progressBar;
		private System.Windows.Forms.Button m_btnCancel;
		
		private IServerDef m_serverDef;
		private string m_username;
		private SecureString m_password;
		private bool m_successful;
		private System.Windows.Forms.Label m_lblStatus;
        private GARRETRAServerTest m_garretraServer;
        private string m_strMetadataRepositories;
        private bool m_bPolicySavePassword; // Only set this if metadata server
        private bool m_bServerIs9_2;        // Only set this if metadata server
        private string m_strServerTestLog;
        private Thread m_thread;
        private UserContextUtility m_userContext;

        private string m_logicalName;
        private string m_serverName;
        private string m_serverType;
		#endregion

        private const string CLSID_WORKSPACE_SERVER = "440196D4-90F0-11D0-9F41-00A024BB830C";
        private const string CLSID_PLATFORM_WORKSPACE_SERVICE = "620963ee-32bf-4128-bf5f-4b0df8ff90eb";
        private const string CLSID_METADATA_SERVER = "0217E202-B560-11DB-AD91-001083FF6836";
        private const string CLSID_STP_SERVICE = "15931E31-667F-11D5-8804-00C04F35AC8C";
        private const string CLSID_OLAP_CUBE_SERVICE = "F3F46472-1E31-11D5-87C2-00C04F38F9F6";
        private const string CLSID_OBJECT_SPAWNER = "6A829631-BE4A-4CFF-82F6-B378705DF34C";
        private const string CLSID_TABLE_SERVER = "e803e04b-aaf0-4c74-86a6-f7008aa702dc";

		private static readonly log4net.ILog log = log4net.LogManager.GetLogger( MethodBase.GetCurrentMethod().DeclaringType );

        /// <summary> 
        /// Takes the password as plain text; use the overload taking a SecureString instead.
        /// </summary>
        /// <param name="serverDef">The Server Definition.</param>
        /// <param name="serverType">The Type of server.</param>
        /// <param name="username">The username to connect to the server.</param>
        /// <param name="password">The password to connect to the server</param>
		[Obsolete("Use ServerTestForm(IserverDef,string,string,SecureString) instead", true)]
		public ServerTestForm( IServerDef serverDef, string serverType, string username, string password)
		{
			// Because the attribute is marked as an error, no code can compile a call to this
			// constructor. The plain-text password is wrapped in a SecureString here.
			Initialize();

            if (serverDef == null)
            {
                throw new ArgumentNullException("serverDef", "The server definition passed to the test was null.");
            }

            m_serverDef = serverDef;
			m_serverType = serverType;
			m_username = username;
			m_password = password.ConvertToSecureString();
		}

        /// <summary>
        /// This constructor, it will replace the other one.
        /// </summary>
        /// <param name="serverDef">The Server Definition.</param>
        /// <param name="serverType">The Type of server.</param>
        /// <param name="username">The username to connect to the server.</param>
        /// <param name="password">The password to connect to the server</param>
        public ServerTestForm(IServerDef serverDef, string serverType, string username, SecureString password)
        {
            Initialize();

            if (serverDef == null)
            {
                throw new ArgumentNullException("serverDef", "The server definition passed to the test was null.");
            }

            m_serverDef = serverDef;
            m_serverType = serverType;
            m_username = username;
            m_password = password;
        }

        public ServerTestForm(UserContextUtility userContext, string serverType, string logicalName, string serverName)
        {
            Initialize();

            // A null or empty logical name is rejected. userContext and serverName are not checked
            // here.
            if (logicalName == null || logicalName.Length <= 0)
            {
                throw new ArgumentNullException("logicalName");
            }

            m_serverType = serverType;
            m_userContext = userContext;
            m_logicalName = logicalName;
            m_serverName = serverName;
        }

        /// <summary>
        /// Initializes the form
        /// </summary>
        private void Initialize()
        {
            InitializeComponent();

            //setup the current existing fonts
            this.Font = SystemFonts.IconTitleFont;
            //monitor when a system preference changes
            Microsoft.Win32.SystemEvents.UserPreferenceChanged += new
                Microsoft.Win32.UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
            //monitor when the window is closing
            FormClosing += new
                FormClosingEventHandler(Form1_FormClosing);

            // The result stays unsuccessful until TestSuccessful runs.
            m_successful = false;
        }

        #region Event Handlers
        /// <summary>
        /// This event gets called whenever a system preferences has changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SystemEvents_UserPreferenceChanged(object sender,
            Microsoft.Win32.UserPreferenceChangedEventArgs e)
        {
            //since we are only intereted in Windows events that affect icons and fonts
            //we will listen to anything in that catagory
            if (e.Category == Microsoft.Win32.UserPreferenceCategory.Window)
            {
                //reload the current system fonts
                this.Font = SystemFonts.IconTitleFont;
            }
        }

        /// <summary>
        /// Stop listening to system events when the form is closed. This prevents the leaking of memory if the
        /// application wants to dispose of the form instance.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Microsoft.Win32.SystemEvents.UserPreferenceChanged -= new
                Microsoft.Win32.UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
        }
        #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerTestForm));
            this.m_progressBar = new System.Windows.Forms.ProgressBar();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_progressBar
            // 
            resources.ApplyResources(this.m_progressBar, "m_progressBar");
            this.m_progressBar.Maximum = 10;
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Step = 1;
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_lblStatus
            // 
            resources.ApplyResources(this.m_lblStatus, "m_lblStatus");
            this.m_lblStatus.Name = "m_lblStatus";
            // 
            // ServerTestForm
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.m_lblStatus);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerTestForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ServerTestForm_Load);
            this.ResumeLayout(false);

		}
		#endregion

		private void ServerTestForm_Load(object sender, System.EventArgs e)
		{
			if (m_serverDef != null) {
            // The match on the CLSID constants is an exact, case-sensitive string comparison, so
            // serverType must use the same casing as the constants (one is lower case). An
            // unmatched type leaves m_garretraServer unset.
            switch (m_serverType) {
                case CLSID_WORKSPACE_SERVER:
                case CLSID_PLATFORM_WORKSPACE_SERVICE:
                    m_garretraServer = new GARRETRAWorkspaceServerTest(m_serverDef, this, m_username, m_password);
                    break;
                case CLSID_METADATA_SERVER:
                    m_garretraServer = new GARRETRAMetadataServerTest(m_serverDef, this, m_username, m_password);
                    break;
                case CLSID_STP_SERVICE:
                    m_garretraServer = new RenroZoServerTest(m_serverDef, this, m_username, m_password);
                    break;
                case CLSID_OLAP_CUBE_SERVICE:
                    m_garretraServer = new ELVOZOServerTest(m_serverDef, this, m_username, m_password);
                    break;
                case CLSID_OBJECT_SPAWNER:
                    m_garretraServer = new ZalnoFenTest(m_serverDef, this, m_username, m_password);
                    break;
                case CLSID_TABLE_SERVER:
                    m_garretraServer = new RenbeNorTest(m_serverDef, this, m_username, m_password);
                    break;
                default: 
                    break;
            }
        }

        // Only the logical-name constructor sets m_userContext, and only the other constructors
        // set m_serverDef. At most one of the two switches assigns the test object.
        if (m_userContext != null)
        {
            switch (m_serverType)
            {
                case CLSID_WORKSPACE_SERVER:
                case CLSID_PLATFORM_WORKSPACE_SERVICE:
                    m_garretraServer = new GARRETRAWorkspaceServerTest(m_userContext, m_logicalName, m_serverName, this);
                    break;
                case CLSID_METADATA_SERVER:
                    m_garretraServer = new GARRETRAMetadataServerTest(m_userContext, m_logicalName, m_serverName, this);
                    break;
                case CLSID_STP_SERVICE:
                    m_garretraServer = new RenroZoServerTest(m_userContext, m_logicalName, m_serverName, this);
                    break;
                case CLSID_OLAP_CUBE_SERVICE:
                    m_garretraServer = new ELVOZOServerTest(m_userContext, m_logicalName, m_serverName, this);
                    break;
                case CLSID_OBJECT_SPAWNER:
                    m_garretraServer = new ZalnoFenTest(m_userContext, m_logicalName, m_serverName, this);
                    break;
                case CLSID_TABLE_SERVER:
                    m_garretraServer = new RenbeNorTest(m_userContext, m_logicalName, m_serverName, this);
                    break;
                default:
                    break;

            }
        }

            if (m_garretraServer == null)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            // Any earlier test thread is stopped first, so a form runs at most one test at a time.
            if (m_thread != null) {
                if (m_thread.IsAlive) {
                    m_thread.Abort();
                }

                m_thread = null;
            }

            //make a new starter thread
            m_thread = new Thread(m_garretraServer.TestServer);
            // A background thread does not keep the process alive if the application exits
            // mid-test.
            m_thread.IsBackground = true;
            //start the thread
			m_thread.Start();
        }

		#region Public Members
        public void UpdateStatusText(string status)
        {
            // This sets a control directly, so it has to be called on the thread that created the
            // form.
            m_lblStatus.Text = status;
        }

		public void ConnectionFailed( Exception ex )
		{
			// The bar is filled to the maximum however many steps the test reported.
			m_progressBar.Value = m_progressBar.Maximum;
			m_successful = false;
            // The log is copied before Dispose so that GetTestLog still returns it after the test
            // object is released.
            m_strServerTestLog = m_garretraServer.GetTestLog();
            m_garretraServer.Dispose();
            m_garretraServer = null;

            // added to display exception
            Utilities.StaticMethods.DisplayException(ex);

            // Connection failures return Cancel, while TestFailed below returns OK. Callers must
            // read TestWasSuccessful rather than DialogResult to tell success from failure.
            DialogResult = DialogResult.Cancel;
			Close();
		}

		public void TestSuccessful()
		{
			m_progressBar.Value = m_progressBar.Maximum;
			m_successful = true;

			// The repositories must be read before the test object is disposed and cleared below,
			// because SaveRepositories reads from it.
			if (m_serverType == CLSID_METADATA_SERVER)
			{
				SaveRepositories();
			}

            m_strServerTestLog = m_garretraServer.GetTestLog();
            m_garretraServer.Dispose();
			m_garretraServer = null;

            DialogResult = DialogResult.OK;
            Close();
		}

		private void SaveRepositories()
		{
			// The cast gives null for any other test type, which leaves the repository and policy
			// fields at their defaults.
			GARRETRAMetadataServerTest metaServer = m_garretraServer as GARRETRAMetadataServerTest;

			if (metaServer != null)
			{
				try
				{
					metaServer = (GARRETRAMetadataServerTest) m_garretraServer;
					m_strMetadataRepositories = metaServer.GetRepositories();
					m_bPolicySavePassword = metaServer.PolicySavePassword;
					m_bServerIs9_2 = metaServer.ServerIs9_2;
				}
				catch (COMException ex)
				{
					Utilities.StaticMethods.DisplayException(ex);
				}
			}
		}

		public void TestFailed( Exception ex )
		{
			m_progressBar.Value = m_progressBar.Maximum;
			m_successful = false;

            // added to display exception
            Utilities.StaticMethods.DisplayException(ex);

        	m_strServerTestLog = m_garretraServer.GetTestLog();
			m_garretraServer.Dispose();
            m_garretraServer = null;

            // This returns OK even though the test failed, so DialogResult alone does not mean
            // success.
            DialogResult = DialogResult.OK;
			Close();
		}

        public void IncrementProgressBar()
        {
            // Each step adds 1 toward a Maximum of 10, so ten steps fill the bar. Extra steps stop
            // at the maximum.
            m_progressBar.PerformStep();
        }
		#endregion
		#region Properties

        public bool PolicySavePassword
        {
            get 
            {
                // Other server types always report false, even if an earlier metadata test had set
                // the field.
                bool bPolicySavePassword = 
                    (m_serverType == CLSID_METADATA_SERVER) ? 
                        m_bPolicySavePassword 
                        : 
                        false;
                return bPolicySavePassword; 
            }
        }

        public bool ServerIs9_2
        {
            // This is set only by SaveRepositories, so it stays false unless a metadata test
            // succeeded.
            get { return m_bServerIs9_2; }
        }
		#endregion

		private void m_btnCancel_Click(object sender, System.EventArgs e)
		{
            // The test is asked to stop first, and the thread is aborted only if it is still
            // running. Closing without a DialogResult leaves a modal form with Cancel, and
            // m_successful stays false.
            m_garretraServer.CancelTest();
            if (m_thread.IsAlive)
            {
                m_thread.Abort();
            }
			Close();
		}

		public string GetTestLog()
		{
			return m_strServerTestLog;
		}

		public bool TestWasSuccessful
		{
			get {
				return m_successful;
			}
		}
	}
}
