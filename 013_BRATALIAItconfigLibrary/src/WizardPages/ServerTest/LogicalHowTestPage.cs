/*
 * A wizard page where two radio buttons choose how LogicalTestPage connects; Next stores the
 * choice as a flag on the wizard's shared UserContextUtility and always moves to LogicalTestPage.
 * Back always returns to HowTestPage.
 */
using System;
using System.Windows.Forms;

using BRATALIA.Itconfig.Library.Forms;
using BRATALIA.Itconfig.Library.Utilities;
using BRATALIA.Itconfig.Library.WizardDialog;

namespace BRATALIA.Itconfig.Library.WizardPages.ServerTest
{
	/// <summary>
	/// Chooses how LogicalTestPage tests a logical server: through the user context, signing in
	/// with the metadata login as client applications do, or with the connection values of the
	/// server definition, which can then be changed, and credentials entered on that page. Both
	/// logical routes of HowTestPage lead here.
	/// </summary>
	internal class LogicalHowTestPage : InteriorWizardPage
	{
		private Label m_labelHow;
		private RadioButton m_radioUserContext;
		private Label m_labelUserContext;
		private RadioButton m_radioServerDefinition;
		private Label m_labelServerDefinition;

		public LogicalHowTestPage()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.m_labelHow = new Label();
			this.m_radioUserContext = new RadioButton();
			this.m_labelUserContext = new Label();
			this.m_radioServerDefinition = new RadioButton();
			this.m_labelServerDefinition = new Label();
			this.SuspendLayout();

			this.m_titleLabel.Text = "Logical Server Test";
			this.m_subtitleLabel.Text = "Choose how to connect to the logical server.";

			this.m_labelHow.Name = "m_labelHow";
			this.m_labelHow.Text = "How do you want to test the server?";
			this.m_labelHow.SetBounds(40, 76, 420, 20);

			this.m_radioUserContext.Name = "m_radioUserContext";
			this.m_radioUserContext.Text = "&Use the metadata login (user context)";
			this.m_radioUserContext.Checked = true;
			this.m_radioUserContext.SetBounds(56, 102, 400, 20);

			this.m_labelUserContext.Name = "m_labelUserContext";
			this.m_labelUserContext.Text = "Connects as client applications do: the server definition is used as it is stored, and the login comes from your metadata server profile.";
			this.m_labelUserContext.SetBounds(74, 124, 400, 42);

			this.m_radioServerDefinition.Name = "m_radioServerDefinition";
			this.m_radioServerDefinition.Text = "&Specify the connection settings";
			this.m_radioServerDefinition.SetBounds(56, 174, 400, 20);

			this.m_labelServerDefinition.Name = "m_labelServerDefinition";
			this.m_labelServerDefinition.Text = "Starts from the server definition's machine, port and encryption settings, which you can change, and connects with the user name and password that you enter.";
			this.m_labelServerDefinition.SetBounds(74, 196, 400, 42);

			this.Controls.Add(this.m_labelHow);
			this.Controls.Add(this.m_radioUserContext);
			this.Controls.Add(this.m_labelUserContext);
			this.Controls.Add(this.m_radioServerDefinition);
			this.Controls.Add(this.m_labelServerDefinition);
			this.Name = "LogicalHowTestPage";
			this.ResumeLayout(false);
		}

		protected internal override bool OnSetActive()
		{
			if (!base.OnSetActive())
			{
				return false;
			}

			Wizard.SetCancelText(null);
			Wizard.SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
			return true;
		}

		protected internal override string OnWizardNext()
		{
			UserContextUtility userContext = ((BaseWizardForm)Wizard).CurrentUserContextUtility;
			// The flag is rewritten on every Next, so going back and changing the choice replaces
			// it; false means the server-definition button is checked, since only these two radio
			// buttons share the container.
			userContext.TestWithUserContext = m_radioUserContext.Checked;
			return "LogicalTestPage";
		}

		protected internal override string OnWizardBack()
		{
			// A fixed page name, so Back reaches HowTestPage whatever the wizard's page order is.
			return "HowTestPage";
		}
	}
}
