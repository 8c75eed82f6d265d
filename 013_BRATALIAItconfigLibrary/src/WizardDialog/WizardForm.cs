using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using BRATALIA.Itconfig.Library.Properties;

namespace BRATALIA.Itconfig.Library.WizardDialog
{
	/// <summary>
	/// A wizard dialog: it hosts the pages that AddWizardPages adds to its Controls, shows one at
	/// a time above a row of Help, Back, Next (or Finish) and Cancel buttons, and moves between
	/// them by the page names the pages return.
	/// </summary>
	internal class WizardForm : Form
	{
		/// <summary>
		/// Returned by OnWizardNext for the page that follows in the order the pages were added.
		/// </summary>
		public const string NextPage = "";

		/// <summary>
		/// Returned by OnWizardBack for the page before the current one in that order.
		/// </summary>
		public const string PreviousPage = "";

		/// <summary>
		/// The size that pages are designed for; the wizard's client area is this plus the button
		/// bar.
		/// </summary>
		public const int PageWidth = 497;
		public const int PageHeight = 313;
		private const int ButtonBarHeight = 47;

		private const string DefaultNextText = "&Next >";
		private const string DefaultFinishText = "&Finish";
		private const string DefaultCancelText = "Cancel";

		private Panel m_buttonPanel;
		private Label m_buttonSeparator;
		private Button m_helpButton;
		private Button m_backButton;
		private Button m_nextButton;
		private Button m_finishButton;
		private Button m_cancelButton;

		private readonly List<WizardPage> m_pages = new List<WizardPage>();
		private int m_selectedIndex = -1;
		private bool m_bExiting;
		private bool m_bCancelTextSet;
		private WizardButtons m_buttons;

		public WizardForm()
		{
			this.m_buttonPanel = new Panel();
			this.m_buttonSeparator = new Label();
			this.m_helpButton = new Button();
			this.m_backButton = new Button();
			this.m_nextButton = new Button();
			this.m_finishButton = new Button();
			this.m_cancelButton = new Button();
			this.m_buttonPanel.SuspendLayout();
			this.SuspendLayout();

			this.m_buttonSeparator.BorderStyle = BorderStyle.Fixed3D;
			this.m_buttonSeparator.Dock = DockStyle.Top;
			this.m_buttonSeparator.Height = 2;
			this.m_buttonSeparator.Name = "m_buttonSeparator";

			this.m_helpButton.Text = "&Help";
			this.m_helpButton.Name = "m_helpButton";
			this.m_helpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.m_helpButton.SetBounds(8, 12, 75, 23);
			this.m_helpButton.Click += new EventHandler(this.m_helpButton_Click);

			this.m_backButton.Text = "< &Back";
			this.m_backButton.Name = "m_backButton";
			this.m_backButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_backButton.SetBounds(PageWidth - 241, 12, 75, 23);
			this.m_backButton.Click += new EventHandler(this.m_backButton_Click);

			// Next and Finish share one place; SetWizardButtons shows one of them.
			this.m_nextButton.Text = DefaultNextText;
			this.m_nextButton.Name = "m_nextButton";
			this.m_nextButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_nextButton.SetBounds(PageWidth - 166, 12, 75, 23);
			this.m_nextButton.Click += new EventHandler(this.m_nextButton_Click);

			this.m_finishButton.Text = DefaultFinishText;
			this.m_finishButton.Name = "m_finishButton";
			this.m_finishButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_finishButton.SetBounds(PageWidth - 166, 12, 75, 23);
			this.m_finishButton.Visible = false;
			this.m_finishButton.Click += new EventHandler(this.m_finishButton_Click);

			this.m_cancelButton.Text = DefaultCancelText;
			this.m_cancelButton.Name = "m_cancelButton";
			this.m_cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_cancelButton.SetBounds(PageWidth - 83, 12, 75, 23);
			this.m_cancelButton.Click += new EventHandler(this.m_cancelButton_Click);

			this.m_buttonPanel.Name = "m_buttonPanel";
			this.m_buttonPanel.Dock = DockStyle.Bottom;
			this.m_buttonPanel.Height = ButtonBarHeight;
			this.m_buttonPanel.Width = PageWidth;
			this.m_buttonPanel.Controls.Add(this.m_buttonSeparator);
			this.m_buttonPanel.Controls.Add(this.m_helpButton);
			this.m_buttonPanel.Controls.Add(this.m_backButton);
			this.m_buttonPanel.Controls.Add(this.m_nextButton);
			this.m_buttonPanel.Controls.Add(this.m_finishButton);
			this.m_buttonPanel.Controls.Add(this.m_cancelButton);

			this.ClientSize = new Size(PageWidth, PageHeight + ButtonBarHeight);
			this.Controls.Add(this.m_buttonPanel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.m_buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// A derived wizard adds its pages to Controls here, the first page added being the one
		/// the wizard opens on. Called once, when the wizard loads.
		/// </summary>
		protected internal virtual void AddWizardPages()
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			AddWizardPages();

			foreach (Control control in this.Controls)
			{
				WizardPage page = control as WizardPage;
				if (page != null)
				{
					page.Visible = false;
					page.Dock = DockStyle.Fill;
					m_pages.Add(page);
				}
			}

			// Docking lays the controls out from the end of the collection, so the button bar,
			// last in it, takes the bottom before the pages fill the rest.
			this.m_buttonPanel.SendToBack();

			base.OnLoad(e);

			if (m_pages.Count > 0)
			{
				ActivatePage(0);
			}
		}

		/// <summary>
		/// The page with the given Name, or null.
		/// </summary>
		public WizardPage GetWizardPage(string name)
		{
			foreach (WizardPage page in m_pages)
			{
				if (page.Name == name)
				{
					return page;
				}
			}
			return null;
		}

		/// <summary>
		/// The page shown now, or null before the wizard has loaded.
		/// </summary>
		public WizardPage CurrentPage
		{
			get { return m_selectedIndex < 0 ? null : m_pages[m_selectedIndex]; }
		}

		/// <summary>
		/// True once Finish has succeeded or Cancel was confirmed, while the wizard closes.
		/// </summary>
		public bool IsExiting()
		{
			return m_bExiting;
		}

		/// <summary>
		/// Enables Back and Next and shows Finish (enabled, or disabled for DisabledFinish) in
		/// place of Next. Help is always offered.
		/// </summary>
		public void SetWizardButtons(WizardButtons buttons)
		{
			m_buttons = buttons;
			bool finish = (buttons & (WizardButtons.Finish | WizardButtons.DisabledFinish)) != 0;

			m_backButton.Enabled = (buttons & WizardButtons.Back) != 0;
			m_nextButton.Enabled = (buttons & WizardButtons.Next) != 0;
			m_nextButton.Visible = !finish;
			m_finishButton.Visible = finish;
			m_finishButton.Enabled = (buttons & WizardButtons.Finish) != 0;

			this.AcceptButton = finish ? m_finishButton : m_nextButton;
		}

		/// <summary>
		/// Sets the text of the Finish button; null restores the default.
		/// </summary>
		public void SetFinishText(string text)
		{
			m_finishButton.Text = text == null ? DefaultFinishText : text;
		}

		/// <summary>
		/// Sets the text of the Next button; null restores the default.
		/// </summary>
		public void SetNextText(string text)
		{
			m_nextButton.Text = text == null ? DefaultNextText : text;
		}

		/// <summary>
		/// Sets the text of the Cancel button; null restores the default. While another text is
		/// set (such as Exit), pressing the button asks whether to exit rather than to cancel.
		/// </summary>
		public void SetCancelText(string text)
		{
			m_bCancelTextSet = text != null;
			m_cancelButton.Text = text == null ? DefaultCancelText : text;
		}

		/// <summary>
		/// Shows the page at the index, its buttons back at their default texts. A page that
		/// refuses activation leaves the previous page shown, with its buttons as they were.
		/// </summary>
		private void ActivatePage(int index)
		{
			WizardPage oldPage = CurrentPage;
			WizardPage newPage = m_pages[index];
			int oldIndex = m_selectedIndex;
			WizardButtons oldButtons = m_buttons;
			string oldNext = m_nextButton.Text;
			string oldFinish = m_finishButton.Text;
			string oldCancel = m_cancelButton.Text;
			bool oldCancelSet = m_bCancelTextSet;

			m_selectedIndex = index;
			newPage.Visible = true;
			if (oldPage != null && oldPage != newPage)
			{
				oldPage.Visible = false;
			}

			// Each page starts from the default button texts and sets its own in OnSetActive.
			SetNextText(null);
			SetFinishText(null);
			SetCancelText(null);

			if (!newPage.OnSetActive() && oldPage != null && oldPage != newPage)
			{
				newPage.Visible = false;
				oldPage.Visible = true;
				m_selectedIndex = oldIndex;
				SetWizardButtons(oldButtons);
				m_nextButton.Text = oldNext;
				m_finishButton.Text = oldFinish;
				m_cancelButton.Text = oldCancel;
				m_bCancelTextSet = oldCancelSet;
				return;
			}

			newPage.SelectNextControl(newPage, true, true, true, false);
		}

		/// <summary>
		/// Moves to the page a page's OnWizardNext or OnWizardBack named: null stays, an empty
		/// name steps by the given offset in the page order.
		/// </summary>
		private void MoveTo(string pageName, int step)
		{
			if (pageName == null)
			{
				return;
			}

			int index;
			if (pageName.Length == 0)
			{
				index = m_selectedIndex + step;
				if (index < 0 || index >= m_pages.Count)
				{
					return;
				}
			}
			else
			{
				WizardPage page = GetWizardPage(pageName);
				if (page == null)
				{
					MessageBox.Show(this, String.Format(CultureInfo.CurrentCulture, Resources.IDS_WIZARD_PAGENOTFOUND, pageName),
						this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				index = m_pages.IndexOf(page);
			}

			if (index == m_selectedIndex || !CurrentPage.OnKillActive())
			{
				return;
			}

			ActivatePage(index);
		}

		private void m_nextButton_Click(object sender, EventArgs e)
		{
			if (CurrentPage != null && m_nextButton.Enabled)
			{
				MoveTo(CurrentPage.OnWizardNext(), 1);
			}
		}

		private void m_backButton_Click(object sender, EventArgs e)
		{
			if (CurrentPage != null && m_backButton.Enabled)
			{
				MoveTo(CurrentPage.OnWizardBack(), -1);
			}
		}

		private void m_finishButton_Click(object sender, EventArgs e)
		{
			if (CurrentPage == null || !m_finishButton.Enabled || !CurrentPage.OnWizardFinish())
			{
				return;
			}

			Exit(DialogResult.OK);
		}

		private void m_cancelButton_Click(object sender, EventArgs e)
		{
			if (ConfirmCancel())
			{
				Exit(DialogResult.Cancel);
			}
		}

		/// <summary>
		/// Asks whether to leave the wizard: "cancel" wording while the Cancel button has its
		/// default text, "exit" wording otherwise.
		/// </summary>
		private bool ConfirmCancel()
		{
			string text = m_bCancelTextSet ? Resources.IDS_WIZARD_EXIT : Resources.IDS_WIZARD_CANCEL;
			string caption = m_bCancelTextSet ? Resources.IDS_WIZARD_EXIT_TITLE : Resources.IDS_WIZARD_CANCEL_TITLE;
			MessageBoxOptions options = (MessageBoxOptions)0;
			if (this.RightToLeft == RightToLeft.Yes)
			{
				options = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
			}
			return MessageBox.Show(this, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2, options) == DialogResult.Yes;
		}

		/// <summary>
		/// Lets the current page see IsExiting in OnKillActive, then closes with the result.
		/// </summary>
		private void Exit(DialogResult result)
		{
			m_bExiting = true;
			if (CurrentPage != null)
			{
				CurrentPage.OnKillActive();
			}
			this.DialogResult = result;
			this.Close();
		}

		/// <summary>
		/// Closing the window by its title bar counts as Cancel.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (!m_bExiting && e.CloseReason == CloseReason.UserClosing)
			{
				if (ConfirmCancel())
				{
					m_bExiting = true;
					if (CurrentPage != null)
					{
						CurrentPage.OnKillActive();
					}
				}
				else
				{
					e.Cancel = true;
				}
			}
			base.OnFormClosing(e);
		}

		/// <summary>
		/// Shows the current page's help: the string resource named after the page, then the
		/// pointer to further help.
		/// </summary>
		private void m_helpButton_Click(object sender, EventArgs e)
		{
			string help = null;
			if (CurrentPage != null)
			{
				help = Resources.ResourceManager.GetString(CurrentPage.Name, Resources.Culture);
			}
			if (help == null || help.Length == 0)
			{
				help = Resources.IDS_NOHELP;
			}

			using (DisplayHelpForm helpForm = new DisplayHelpForm(this))
			{
				helpForm.SetHelpText(help);
				helpForm.AppendHelpText(Environment.NewLine + Environment.NewLine + Resources.IDS_HELPLINK);
				helpForm.ShowDialog(this);
			}
		}
	}
}
