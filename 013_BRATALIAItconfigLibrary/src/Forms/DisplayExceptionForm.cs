/*
 * Builds a dialog that shows an exception. The constructor lays out the controls, puts the parsed
 * message in the top label, and fills a read-only text box with GetDetails. GetDetails walks the
 * inner-exception chain from the outermost exception inward and builds one text block per
 * exception.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BRATALIA.Itconfig.Library.Properties;
using BRATALIA.Itconfig.Library.Utilities;

namespace BRATALIA.Itconfig.Library.Forms
{
	/// <summary>
	/// Shows an error to the user: the readable message on top, and below it the details of the
	/// exception and of each inner exception (type, message, source, stack trace).
	/// </summary>
	internal class DisplayExceptionForm : Form
	{
		private PictureBox m_picIcon;
		private Label m_lblMessage;
		private TextBox m_txtDetails;
		private Button m_btnOK;

		public DisplayExceptionForm(Exception ex)
		{
			InitializeComponent();

			// TrimEnd drops trailing whitespace, such as a final newline, from the parsed message
			// before it goes into the label.
			m_lblMessage.Text = StaticMethods.ParseExceptionMessage(ex).TrimEnd();
			m_txtDetails.Text = GetDetails(ex);
		}

		/// <summary>
		/// The exception and its inner exceptions, outermost first.
		/// </summary>
		private static string GetDetails(Exception ex)
		{
			StringBuilder sb = new StringBuilder();
			// Follows InnerException until it is null, so a chain of three exceptions gives three
			// blocks; a null ex gives an empty string.
			for (Exception current = ex; current != null; current = current.InnerException)
			{
				// Puts a blank line before each block except the first, because the previous block
				// already ends with a newline.
				if (sb.Length > 0)
				{
					sb.Append(Environment.NewLine);
				}
				sb.Append(Resources.IDS_EXCEPTION + current.GetType().FullName + Environment.NewLine);
				sb.Append(Resources.IDS_EXCEPTIONMESSAGE + current.Message + Environment.NewLine);
				sb.Append(Resources.IDS_SOURCE + current.Source + Environment.NewLine);
				sb.Append(Resources.IDS_STACKTRACE + Environment.NewLine + current.StackTrace + Environment.NewLine);
			}
			return sb.ToString();
		}

		private void InitializeComponent()
		{
			this.m_picIcon = new PictureBox();
			this.m_lblMessage = new Label();
			this.m_txtDetails = new TextBox();
			this.m_btnOK = new Button();
			this.SuspendLayout();

			this.m_picIcon.Name = "m_picIcon";
			this.m_picIcon.Image = SystemIcons.Error.ToBitmap();
			this.m_picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
			this.m_picIcon.SetBounds(12, 12, 32, 32);

			this.m_lblMessage.Name = "m_lblMessage";
			this.m_lblMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_lblMessage.SetBounds(56, 12, 416, 72);

			this.m_txtDetails.Name = "m_txtDetails";
			this.m_txtDetails.Multiline = true;
			this.m_txtDetails.ReadOnly = true;
			this.m_txtDetails.ScrollBars = ScrollBars.Both;
			this.m_txtDetails.WordWrap = false;
			this.m_txtDetails.BackColor = SystemColors.Window;
			this.m_txtDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.m_txtDetails.SetBounds(12, 92, 460, 188);

			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.Text = "OK";
			this.m_btnOK.DialogResult = DialogResult.OK;
			this.m_btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_btnOK.SetBounds(397, 290, 75, 23);

			this.AcceptButton = this.m_btnOK;
			this.CancelButton = this.m_btnOK;
			this.ClientSize = new Size(484, 325);
			this.Controls.Add(this.m_picIcon);
			this.Controls.Add(this.m_lblMessage);
			this.Controls.Add(this.m_txtDetails);
			this.Controls.Add(this.m_btnOK);
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.MinimumSize = new Size(320, 240);
			this.Name = "DisplayExceptionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Resources.ERR_HANDLED_EXCEPTION;
			this.ResumeLayout(false);
		}
	}
}
