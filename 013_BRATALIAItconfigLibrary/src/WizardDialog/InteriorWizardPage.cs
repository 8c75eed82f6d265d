using System.Drawing;
using System.Windows.Forms;

using BRATALIA.Itconfig.Library.Properties;

namespace BRATALIA.Itconfig.Library.WizardDialog
{
	/// <summary>
	/// A page inside the wizard: a white header band with a title, a subtitle and a picture, and
	/// an etched line below it. The page's own controls go under the line.
	/// </summary>
	internal class InteriorWizardPage : WizardPage
	{
		/// <summary>
		/// Height of the header band; the page's own controls start below it.
		/// </summary>
		public const int HeaderHeight = 58;

		protected Panel m_headerPanel;
		protected Label m_headerSeparator;
		protected Label m_titleLabel;
		protected Label m_subtitleLabel;
		protected PictureBox m_headerPicture;

		public InteriorWizardPage()
		{
			this.m_headerPanel = new Panel();
			this.m_headerSeparator = new Label();
			this.m_titleLabel = new Label();
			this.m_subtitleLabel = new Label();
			this.m_headerPicture = new PictureBox();
			this.SuspendLayout();

			this.m_headerPanel.Name = "m_headerPanel";
			this.m_headerPanel.BackColor = SystemColors.Window;
			this.m_headerPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_headerPanel.SetBounds(0, 0, WizardForm.PageWidth, HeaderHeight);

			this.m_headerSeparator.Name = "m_headerSeparator";
			this.m_headerSeparator.BorderStyle = BorderStyle.Fixed3D;
			this.m_headerSeparator.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_headerSeparator.SetBounds(0, HeaderHeight, WizardForm.PageWidth, 2);

			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.BackColor = SystemColors.Window;
			this.m_titleLabel.Font = new Font(Control.DefaultFont, FontStyle.Bold);
			this.m_titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_titleLabel.SetBounds(20, 10, 410, 16);

			this.m_subtitleLabel.Name = "m_subtitleLabel";
			this.m_subtitleLabel.BackColor = SystemColors.Window;
			this.m_subtitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_subtitleLabel.SetBounds(40, 28, 390, 28);

			this.m_headerPicture.Name = "m_headerPicture";
			this.m_headerPicture.BackColor = SystemColors.Window;
			this.m_headerPicture.Image = Resources.wizardBanner;
			this.m_headerPicture.SizeMode = PictureBoxSizeMode.CenterImage;
			this.m_headerPicture.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.m_headerPicture.SetBounds(WizardForm.PageWidth - 57, 4, 49, 49);

			// The labels and the picture lie on top of the band.
			this.Controls.Add(this.m_titleLabel);
			this.Controls.Add(this.m_subtitleLabel);
			this.Controls.Add(this.m_headerPicture);
			this.Controls.Add(this.m_headerSeparator);
			this.Controls.Add(this.m_headerPanel);
			this.Name = "InteriorWizardPage";
			this.ResumeLayout(false);
		}
	}
}
