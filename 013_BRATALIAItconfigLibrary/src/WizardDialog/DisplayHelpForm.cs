using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using Microsoft.Win32;

using System.Diagnostics;
using BRATALIA.Itconfig.Library.Utilities;
using BRATALIA.Itconfig.Library.Forms;
using BRATALIA.Itconfig.Library.Properties;

namespace BRATALIA.Itconfig.Library.WizardDialog
{
	/// <summary>
	/// Dialog that displays help information.
	/// </summary>
	internal class DisplayHelpForm : Form
	{
		private Button m_btnOK;
		private RichTextBox m_rtbHelp;

		private WizardForm m_wizardForm;
		private System.ComponentModel.Container components;
		
		/// <summary>
		/// Constructor.  This sets up the Close button and the window title.
		/// </summary>
		public DisplayHelpForm(WizardForm wizardForm)
		{
			this.InitializeComponent();
			this.AcceptButton = m_btnOK;
			this.Font = SystemFonts.IconTitleFont;
			// The static SystemEvents holds a reference to this form until the handler is removed
			// in FormClosing.
			SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
			FormClosing += new FormClosingEventHandler(Form1_FormClosing);
			m_wizardForm = wizardForm;
		}

		/// <summary>
		/// Event handler for detecting font changes.  This is to handle cases
		/// of having a LargeFont addon installed on Windows XP
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
		{
			// Only Window-category changes refresh the font.
			if (e.Category == UserPreferenceCategory.Window)
			{
				this.Font = SystemFonts.IconTitleFont;
			}
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A new delegate over the same target and method compares equal, so this removes the
			// handler added in the constructor.
			SystemEvents.UserPreferenceChanged -= new UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
		}

		/// <summary>
		/// Used to dispose the form.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region InitializeComponent
		/// <summary>
		/// InitializeComponent
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DisplayHelpForm));
			this.m_btnOK = new System.Windows.Forms.Button();
			this.m_rtbHelp = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// m_btnOK
			// 
			resources.ApplyResources(this.m_btnOK, "m_btnOK");
			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
			// 
			// m_rtbHelp
			// 
			resources.ApplyResources(this.m_rtbHelp, "m_rtbHelp");
			this.m_rtbHelp.BackColor = System.Drawing.SystemColors.Window;
			this.m_rtbHelp.Name = "m_rtbHelp";
			this.m_rtbHelp.ReadOnly = true;
			this.m_rtbHelp.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.m_rtbHelp_LinkClicked);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_rtbHelp);
			this.Controls.Add(this.m_btnOK);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DisplayHelpForm";
			this.Load += new System.EventHandler(this.DisplayHelpForm_Load);
			this.ResumeLayout(false);
		#endregion
		}


		/// <summary>
		/// Event handler for opening the link in the help text
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_rtbHelp_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			try
			{
				// An ArgumentException or a failure to start the browser is shown to the user
				// instead of being propagated.
				Process.Start("iexplore.exe", e.LinkText);
			}
			catch (ArgumentException argEx)
			{
				DisplayExceptionForm displayExceptionForm = new DisplayExceptionForm(argEx);
				displayExceptionForm.ShowDialog();
			}
			catch (System.ComponentModel.Win32Exception win32Ex)
			{
				DisplayExceptionForm displayExceptionForm = new DisplayExceptionForm(win32Ex);
				displayExceptionForm.ShowDialog();
			}
		}

		/// <summary>
		/// Used to set the text that the RichTextBox displays
		/// </summary>
		/// <param name="text">The text to display</param>
		public void SetHelpText(string text)
		{
			if (text != null)
			{
				m_rtbHelp.Clear();
				m_rtbHelp.AppendText(text);
				// AppendText leaves the caret after the new text, so the caret is moved back to
				// the start.
				m_rtbHelp.Select(0, 0);
			}
		}

		/// <summary>
		/// Used to add text to the current text that the RichTextBox displays
		/// </summary>
		/// <param name="text">The text to add</param>
		public void AppendHelpText(string text)
		{
			if (text != null)
			{
				m_rtbHelp.AppendText(text);
			}
			// This runs even for null text.
			m_rtbHelp.Select(0, 0);
		}

		/// <summary>
		/// OK Button click event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_btnOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Event handler that occurs when the form is loaded but before it is displayed to the user.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DisplayHelpForm_Load(object sender, EventArgs e)
		{
			ConfigureDialogSize();
		}

		/// <summary>
		/// Method used to position the top help form window
		/// </summary>
		private void ConfigureDialogSize()
		{
			// Without a wizard, the designer position and size are kept.
			if (m_wizardForm != null)
			{
				// Docks to the right of the wizard with the same top and height, keeping its own
				// width. For example, a wizard at (100, 50) sized 500×400 puts this form at x =
				// 600, y = 50, height 400.
				SetDesktopBounds(m_wizardForm.Location.X + m_wizardForm.Size.Width, m_wizardForm.Location.Y, Size.Width, m_wizardForm.Size.Height);
			}
		}
	}
}
