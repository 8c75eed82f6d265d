/*
 * Hosts a metadata configuration control as a wizard page. When the page becomes active, it loads
 * the wizard's current metadata configuration into the control, and when Finish is pressed it
 * saves the control's changes. Back always leads to the page named "MetadataUserPage". If the
 * wizard is exiting when the page loses activation, the control is disposed and its field set to
 * null, so nothing called on the page afterwards may touch it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRATALIA.Itconfig.Library.Properties;
using BRATALIA.Itconfig.Library.Forms;
using BRATALIA.Itconfig.Library.Utilities.Configuration;
using BRATALIA.Itconfig.Library.WizardDialog;
using SelviFen;

namespace BRATALIA.Itconfig.Library.WizardPages.Metadata
{
    internal class MetadataInfoPage : InteriorWizardPage
    {
        private ErrorProvider m_portErrorProvider;
        private MetadataConfigControl m_ctrlMetadataConfig;

        private System.ComponentModel.IContainer components;

        public MetadataInfoPage()
        {
            InitializeComponent();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetadataInfoPage));
            BRATALIA.Itconfig.Library.Utilities.Configuration.MetadataConfiguration metadataConfiguration1 = new BRATALIA.Itconfig.Library.Utilities.Configuration.MetadataConfiguration();
            SelviFen.IServerDef serverDef1 = new SelviFen.ServerDef();
            this.m_portErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_ctrlMetadataConfig = new BRATALIA.Itconfig.Library.Utilities.Configuration.MetadataConfigControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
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
            // m_portErrorProvider
            // 
            this.m_portErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.m_portErrorProvider, "m_portErrorProvider");
            // 
            // m_ctrlMetadataConfig
            // 
            this.m_ctrlMetadataConfig.AuthenticationDomain = "DefaultAuth";
            resources.ApplyResources(this.m_ctrlMetadataConfig, "m_ctrlMetadataConfig");
            metadataConfiguration1.CurrentConfigFile = BRATALIA.Itconfig.Library.Utilities.Configuration.ConfigFile.Default;
            this.m_ctrlMetadataConfig.CurrentMetadataConfiguration = metadataConfiguration1;
            this.m_ctrlMetadataConfig.CurrentServerDef = serverDef1;
            this.m_ctrlMetadataConfig.EncryptionAlgorithm = "GARRETRAProprietary";
            this.m_ctrlMetadataConfig.EncryptionLevel = SelviFen.EncryptionLevels.EncryptUserAndPassword;
            this.m_ctrlMetadataConfig.MachineName = "localhost";
            this.m_ctrlMetadataConfig.Name = "m_ctrlMetadataConfig";
            this.m_ctrlMetadataConfig.SecurePassword = BRATALIA.AuthenticationService.SecureStringExtention.SecureStringExtention.ConvertToSecureString("");
            this.m_ctrlMetadataConfig.Port = 8561;
            this.m_ctrlMetadataConfig.UserName = "";
            // 
            // MetadataInfoPage
            // 
            this.Controls.Add(this.m_ctrlMetadataConfig);
            this.Name = "MetadataInfoPage";
            this.Controls.SetChildIndex(this.m_ctrlMetadataConfig, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_portErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
         
        protected internal override String OnWizardBack()
        {
            return "MetadataUserPage";
        }

        /// <summary>
        /// If the base activation refuses, this returns false without touching the control.
        /// Otherwise the cast assumes the host wizard is a BaseWizardForm and pushes its
        /// configuration into the control while layout is suspended.
        /// </summary>
        protected internal override bool OnSetActive()
        {
            if (!base.OnSetActive())
            {
                return false;
            }

            BaseWizardForm wizard = (BaseWizardForm)Wizard;
            MetadataConfiguration metadataConfig = wizard.CurrentMetadataConfiguration;

            m_ctrlMetadataConfig.SuspendLayout();
            m_ctrlMetadataConfig.CurrentMetadataConfiguration = metadataConfig;
            m_ctrlMetadataConfig.ResumeLayout();
            
            Wizard.SetFinishText(Resources.IDS_SAVE);
            Wizard.SetWizardButtons(WizardButtons.Back | WizardButtons.Finish);

            return true;
        }

        /// <summary>
        /// The wait cursor covers only the save. A false result from SaveChanges keeps the wizard
        /// from finishing.
        /// </summary>
        protected internal override bool OnWizardFinish()
        {
            Cursor.Current = Cursors.WaitCursor;

            bool rc = m_ctrlMetadataConfig.SaveChanges();

            Cursor.Current = Cursors.Default;

            if (!rc)
                return false;

            return true;
        }

        protected internal override bool OnKillActive()
        {
            // The control is released only when the wizard is closing. Ordinary page changes keep
            // it alive so that OnSetActive can reuse it.
            if ( Wizard.IsExiting() )
            {
                m_ctrlMetadataConfig.Dispose();
                m_ctrlMetadataConfig = null;
            }

            return base.OnKillActive();
        }
    }
}
