/*
 * Builds the stand-alone logging wizard. Through the BaseWizardForm AddWizardPages hook it adds
 * its own main page, followed by the four logging pages that the main configuration wizard also
 * uses.
 */
using BRATALIA.Itconfig.Library.Utilities;
using BRATALIA.Itconfig.Library.WizardPages.Logging;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATALIA.Itconfig.Library.Forms
{
   /// <summary>
   /// Entry class for Logging wizard. Creates wizard and adds the 
   /// necessary wizard pages.
   /// </summary>
   internal class LoggingWizardForm : BaseWizardForm
   {
      private System.ComponentModel.IContainer components;

      public LoggingWizardForm()
      {
         InitializeComponent();
      }

      protected internal override void AddWizardPages()
      {

         // Adds five pages in one AddRange call, in this order, with the wizard's own main page
         // first.
         this.Controls.AddRange(new Control[] { new LoggingWizardMainPage(),      
            new LoggingUserPage(),
            new LoggingSettingsPage(),
            new LoggingAppendersPage(),
            new LoggingLoggersPage() } );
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
      /// Turns on a taskbar entry; the remaining form settings come from the resources.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( LoggingWizardForm ) );
         this.SuspendLayout();
         // 
         // LoggingWizardForm
         // 
         resources.ApplyResources( this, "$this" );
         this.Name = "LoggingWizardForm";
         this.ShowInTaskbar = true;
         this.ResumeLayout( false );
      }
      #endregion
   }
}
