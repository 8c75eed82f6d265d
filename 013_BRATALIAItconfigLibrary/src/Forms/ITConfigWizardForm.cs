/*
 * Builds the main configuration wizard. The constructor applies the form's resources, and the
 * override of the BaseWizardForm AddWizardPages hook adds the wizard pages as child controls.
 * These are a main page, server test pages, and metadata, logging and authentication page groups.
 */
using BRATALIA.Itconfig.Library.Utilities;
using BRATALIA.Itconfig.Library.WizardPages;
using BRATALIA.Itconfig.Library.WizardPages.Authentication;
using BRATALIA.Itconfig.Library.WizardPages.Metadata;
using BRATALIA.Itconfig.Library.WizardPages.Logging;
using BRATALIA.Itconfig.Library.WizardPages.ServerTest;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATALIA.Itconfig.Library.Forms
{
   /// <summary>
   /// Main entry class for Itconfig wizard. Creates wizard and adds the 
   /// necessary wizard pages.
   /// </summary>
   internal class ITConfigWizardForm : BaseWizardForm
   {
      private System.ComponentModel.IContainer components;

      public ITConfigWizardForm()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Creates all sixteen pages and adds them in one AddRange call, in this sequence; the four
      /// logging pages are the same types that LoggingWizardForm adds.
      /// </summary>
      protected internal override void AddWizardPages()
      {
         this.Controls.AddRange( new Control[] {
				new MainPage(),
            new HowTestPage(),
            new ManualTestPage(),
            new LogicalHowTestPage(),
            new LogicalTestPage(),
            new TestFinishedPage(),
            new MetadataUserPage(),
            new MetadataInfoPage(),
            new MetadataClearSettingsPage(),
            new LoggingUserPage(),
            new LoggingSettingsPage(),
            new LoggingAppendersPage(),
            new LoggingLoggersPage(),
            new AuthenticationUserPage(),
            new AuthenticationInfoPage(),
            new AuthenticationClearSettingsPage()} );
      }
      #region Wizard form generated code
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

      /// <summary>
      /// Leaves AcceptButton and CancelButton unset, so Enter and Escape trigger no button of the
      /// form itself, and shows the minimize box and a taskbar entry.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ITConfigWizardForm ) );
         this.SuspendLayout();
         // 
         // ITConfigWizardForm
         // 
         this.AcceptButton = null;
         resources.ApplyResources( this, "$this" );
         this.CancelButton = null;
         this.MinimizeBox = true;
         this.Name = "ITConfigWizardForm";
         this.ShowInTaskbar = true;
         this.ResumeLayout( false );
      }
      #endregion
   }
}
