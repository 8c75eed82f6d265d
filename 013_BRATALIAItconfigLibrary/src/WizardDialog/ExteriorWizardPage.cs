using System.Drawing;
using System.Windows.Forms;

namespace BRATALIA.Itconfig.Library.WizardDialog
{
	/// <summary>
	/// A first or last page of the wizard: white, with a watermark picture down the left side and
	/// a large title beside it. The page's own controls go right of the watermark.
	/// </summary>
	internal class ExteriorWizardPage : WizardPage
	{
		/// <summary>
		/// Width of the watermark; the page's own controls start right of it.
		/// </summary>
		public const int WatermarkWidth = 164;

		protected Label m_titleLabel;
		protected PictureBox m_watermarkPicture;

		public ExteriorWizardPage()
		{
			this.m_titleLabel = new Label();
			this.m_watermarkPicture = new PictureBox();
			this.SuspendLayout();

			this.m_titleLabel.Name = "m_titleLabel";
			this.m_titleLabel.Font = new Font(Control.DefaultFont.FontFamily, 12F, FontStyle.Bold);
			this.m_titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_titleLabel.SetBounds(WatermarkWidth + 6, 13, WizardForm.PageWidth - WatermarkWidth - 18, 48);

			this.m_watermarkPicture.Name = "m_watermarkPicture";
			this.m_watermarkPicture.SizeMode = PictureBoxSizeMode.StretchImage;
			this.m_watermarkPicture.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.m_watermarkPicture.SetBounds(0, 0, WatermarkWidth, WizardForm.PageHeight);

			this.BackColor = SystemColors.Window;
			this.Controls.Add(this.m_titleLabel);
			this.Controls.Add(this.m_watermarkPicture);
			this.Name = "ExteriorWizardPage";
			this.ResumeLayout(false);
		}
	}
}
