using System.Drawing;
using System.Windows.Forms;

using log4net;

namespace BRATALIA.Itconfig.Library.WizardDialog
{
	/// <summary>
	/// One page of a WizardForm. The wizard calls the virtual methods below as the user moves
	/// through the pages; a page overrides those it needs.
	/// </summary>
	internal class WizardPage : UserControl
	{
		/// <summary>
		/// Logger shared by all pages.
		/// </summary>
		protected static readonly ILog log = LogManager.GetLogger(typeof(WizardPage));

		public WizardPage()
		{
			this.Size = new Size(WizardForm.PageWidth, WizardForm.PageHeight);
		}

		/// <summary>
		/// The wizard that hosts this page, or null while the page is not yet hosted.
		/// </summary>
		public WizardForm Wizard
		{
			get { return (WizardForm)this.Parent; }
		}

		/// <summary>
		/// Called when the page becomes the current page. Returning false refuses the activation,
		/// and the wizard stays on the page it came from.
		/// </summary>
		protected internal virtual bool OnSetActive()
		{
			return true;
		}

		/// <summary>
		/// Called when the page stops being the current page, also when the wizard exits
		/// (WizardForm.IsExiting). Returning false keeps the page.
		/// </summary>
		protected internal virtual bool OnKillActive()
		{
			return true;
		}

		/// <summary>
		/// Called when Next is pressed. Returns the Name of the page to show, null to stay on this
		/// page, or WizardForm.NextPage for the page that follows in the wizard's order.
		/// </summary>
		protected internal virtual string OnWizardNext()
		{
			return WizardForm.NextPage;
		}

		/// <summary>
		/// Called when Back is pressed. Returns the Name of the page to show, null to stay on this
		/// page, or WizardForm.PreviousPage for the page before this one in the wizard's order.
		/// </summary>
		protected internal virtual string OnWizardBack()
		{
			return WizardForm.PreviousPage;
		}

		/// <summary>
		/// Called when Finish is pressed. Returning false keeps the wizard open.
		/// </summary>
		protected internal virtual bool OnWizardFinish()
		{
			return true;
		}
	}
}
