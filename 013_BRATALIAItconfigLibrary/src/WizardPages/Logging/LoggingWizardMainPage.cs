/*
 * The opening page of the logging wizard: a watermark image, a read-only rich-text description and
 * a prompt label, with only Next enabled. Clicking a link in the description starts iexplore.exe
 * with the link text as its argument. An ArgumentException or Win32Exception from that call is
 * shown in a modal DisplayExceptionForm, and the page stays as it is.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using BRATALIA.Itconfig.Library.Properties;
using BRATALIA.Itconfig.Library.Utilities;
using BRATALIA.Itconfig.Library.Forms;
using BRATALIA.Itconfig.Library.WizardDialog;

namespace BRATALIA.Itconfig.Library.WizardPages.Logging
{
	internal class LoggingWizardMainPage : ExteriorWizardPage
	{
		private Label m_lblClickNext;
		private RichTextBox m_rtbDescription;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public LoggingWizardMainPage()
            : base()
        {
            // Required for Windows.Forms Class Composition Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) 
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
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingWizardMainPage));
            this.m_lblClickNext = new System.Windows.Forms.Label();
            this.m_rtbDescription = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            resources.ApplyResources(this.m_titleLabel, "m_titleLabel");
            // 
            // m_watermarkPicture
            // 
            this.m_watermarkPicture.Image = global::BRATALIA.Itconfig.Library.Properties.Resources.wizardSidebar;
            resources.ApplyResources(this.m_watermarkPicture, "m_watermarkPicture");
            // 
            // m_lblClickNext
            // 
            resources.ApplyResources(this.m_lblClickNext, "m_lblClickNext");
            this.m_lblClickNext.Name = "m_lblClickNext";
            // 
            // m_rtbDescription
            // 
            this.m_rtbDescription.BackColor = System.Drawing.SystemColors.Window;
            this.m_rtbDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_rtbDescription, "m_rtbDescription");
            this.m_rtbDescription.Name = "m_rtbDescription";
            this.m_rtbDescription.ReadOnly = true;
            this.m_rtbDescription.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.m_rtbDescription_LinkClicked);
            // 
            // LoggingWizardMainPage
            // 
            this.Controls.Add(this.m_rtbDescription);
            this.Controls.Add(this.m_lblClickNext);
            this.Name = "LoggingWizardMainPage";
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_watermarkPicture, 0);
            this.Controls.SetChildIndex(this.m_lblClickNext, 0);
            this.Controls.SetChildIndex(this.m_rtbDescription, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).EndInit();
            this.ResumeLayout(false);

		}
		
		// Clicking on Links on the Setup page
		private void m_rtbDescription_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			try 
			{
				// Process.Start raises Win32Exception when the named program cannot be started.
				// Both caught types are reported in the same way.
				Process.Start("iexplore.exe" ,e.LinkText);
			} 
			catch(ArgumentException ex) 
			{
				DisplayExceptionForm displayExceptionForm = new DisplayExceptionForm(ex);
				displayExceptionForm.ShowDialog();

			}
			catch(System.ComponentModel.Win32Exception ex) 
			{
				DisplayExceptionForm displayExceptionForm = new DisplayExceptionForm(ex);
				displayExceptionForm.ShowDialog();
			}
		}

		protected internal override bool OnSetActive() 
		{
			// Only Next is offered. LoggingUserPage returns here on Back when it is hosted in a
			// LoggingWizardForm.
			Wizard.SetWizardButtons(WizardButtons.Next);
			return true;
		}
	}
}
