/*
 * Shows the outcome of a server test on a wizard page. Callers set TestLog to fill a read-only log
 * box and TestSuccessful to change the subtitle to a success message or a red failure message.
 * Back goes to whatever page name PreviousPage holds, which is "HowTestPage" unless a caller
 * changes it. The log's context menu copies client diagnostics followed by the log text to the
 * clipboard, and clicking a link in the log starts a browser process. Finish always returns true
 * and does no further work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using BRATALIA.Itconfig.Library.Properties;
using BRATALIA.Itconfig.Library.WizardDialog;
using BRATALIA.Itconfig.Library.Utilities;
using BRATALIA.Itconfig.Library.Forms;

namespace BRATALIA.Itconfig.Library.WizardPages.ServerTest
{
    internal class TestFinishedPage : InteriorWizardPage
    {
        private RichTextBox m_rtbLog;
        private ContextMenu m_menuCopy;
        private System.ComponentModel.IContainer components;
        private MenuItem m_menuItemCopy;

        private string m_previousPage;
        private bool m_bTestSuccessful;

        public TestFinishedPage()
        {
            InitializeComponent();
            // Default back target. Callers that reach this page from another page set PreviousPage
            // so that Back returns there.
            m_previousPage = "HowTestPage";
        }

        public string PreviousPage
        {
            get { return m_previousPage; }
            set { m_previousPage = value; }
        }

        /// <summary>
        /// The wait cursor is set before the page name is returned and is not reset in this method.
        /// </summary>
        protected internal override String OnWizardBack()
        {
            Cursor.Current = Cursors.WaitCursor;
            return m_previousPage;
        }

        protected internal override bool OnSetActive()
        {
            if (!base.OnSetActive())
            {
                return false;
            }

            Wizard.SetFinishText(null);
            Wizard.SetWizardButtons(WizardButtons.Back | WizardButtons.Finish);

            return true;
        }

        protected internal override bool OnWizardFinish()
        {
            return true;
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestFinishedPage));
            this.m_rtbLog = new System.Windows.Forms.RichTextBox();
            this.m_menuCopy = new System.Windows.Forms.ContextMenu();
            this.m_menuItemCopy = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.m_titleLabel, "m_titleLabel");
            // 
            // m_subtitleLabel
            // 
            resources.ApplyResources(this.m_subtitleLabel, "m_subtitleLabel");
            // 
            // m_rtbLog
            // 
            this.m_rtbLog.BackColor = System.Drawing.SystemColors.Window;
            this.m_rtbLog.ContextMenu = this.m_menuCopy;
            resources.ApplyResources(this.m_rtbLog, "m_rtbLog");
            this.m_rtbLog.Name = "m_rtbLog";
            this.m_rtbLog.ReadOnly = true;
            this.m_rtbLog.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.m_rtbLog_LinkClicked);
            // 
            // m_menuCopy
            // 
            this.m_menuCopy.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_menuItemCopy});
            // 
            // m_menuItemCopy
            // 
            this.m_menuItemCopy.Index = 0;
            resources.ApplyResources(this.m_menuItemCopy, "m_menuItemCopy");
            this.m_menuItemCopy.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // TestFinishedPage
            // 
            this.Controls.Add(this.m_rtbLog);
            this.Name = "TestFinishedPage";
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_rtbLog, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion 

        /// <summary>
        /// The clipboard text is the diagnostics, then two newlines, then the log. For example,
        /// diagnostics "D" and log "L" give "D", a blank line, then "L".
        /// </summary>
        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            GARRETRAClientDiagnostics garretraDiags = new GARRETRAClientDiagnostics();
            sb.Append(garretraDiags.ClientDiagnostics);
            sb.Append(Environment.NewLine + Environment.NewLine);
            sb.Append(m_rtbLog.Text);
            Clipboard.SetDataObject(sb.ToString());
        }

        /// <summary>
        /// Only ArgumentException and Win32Exception are caught here, and each is shown in a modal
        /// exception dialog. Any other exception thrown by Process.Start leaves the handler.
        /// </summary>
        private void m_rtbLog_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("iexplore.exe", e.LinkText);
            }
            catch (ArgumentException ex)
            {
                DisplayExceptionForm ee = new DisplayExceptionForm(ex);
                ee.ShowDialog();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                DisplayExceptionForm ee = new DisplayExceptionForm(ex);
                ee.ShowDialog();
            }
        }

        public string TestLog
        {
            get { return m_rtbLog.Text; }
            set { m_rtbLog.Text = value; }
        }

        /// <summary>
        /// The setter updates the subtitle immediately. True gives the success text in the system
        /// control-text colour, and false gives the failure text in red.
        /// </summary>
        public bool TestSuccessful
        {
            get { return m_bTestSuccessful; }
            set
            {
                m_bTestSuccessful = value;
                if ( m_bTestSuccessful == true )
                {
                    m_subtitleLabel.Text = Resources.IDS_TEST_SUCCESSFUL;
                    m_subtitleLabel.ForeColor = SystemColors.ControlText;
                }
                else
                {
                    m_subtitleLabel.Text = Resources.IDS_TEST_FAILED;
                    m_subtitleLabel.ForeColor = Color.Red;
                }
            }
        }
    }
}
