/*
 * Edits the loggers of the logging configuration held by the wizard, as the final page before
 * saving. OnSetActive lists the loggers, strips appender references whose appender no longer
 * exists, and makes sure a root logger sits first. Choosing a logger in the list binds it as
 * m_currentLogger, and UpdateDisplay splits the configuration's appenders into selected and
 * available lists. The move buttons shift names between those lists, and UpdateAppenderRefs copies
 * the selected list back into the logger. Level, inherit and name edits are written straight into
 * the current logger, and Finish calls SaveChanges and reports the outcome.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BRATALIA.Itconfig.Library.Forms;
using BRATALIA.Itconfig.Library.Properties;
using BRATALIA.Itconfig.Library.Utilities.Configuration;
using BRATALIA.Itconfig.Library.WizardDialog;

namespace BRATALIA.Itconfig.Library.WizardPages.Logging
{
	//############################################################################
	//## Class: LoggingLoggersPage
	//############################################################################
	internal class LoggingLoggersPage : InteriorWizardPage
	{
		#region Private member variables
		private GroupBox		m_grpSelectAppenders;
		private Label			m_lblLoggerName;
		private ComboBox		m_cmbLevel;
		private Label			m_lblLevel;
		private Button			m_btnDeleteLogger;
		private Button			m_btnNewLogger;
		private ListBox			m_lstLoggers;
		private Label			m_lblLoggers;
		private ListBox			m_lstSelected;
		private ListBox			m_lstAvailable;
		private Button			m_btnSelectAll;
		private Button			m_btnSelect;
		private Label			m_lblSelected;
		private Label			m_lblAvailable;
		private System.ComponentModel.IContainer components;
		private CheckBox		m_cbInherit;

		//Source data
		private LoggingConfiguration	m_logConfig = null;
		/// <summary>
		/// The logger whose settings the controls show and every edit handler writes into; it stays
		/// null until an item in m_lstLoggers is selected.
		/// </summary>
		private LoggerBase	 m_currentLogger = null;

		//Variables for Select In
		private ComboBox		m_cmbName;
		/// <summary>
		/// Direction of the two move buttons: true moves from available to selected, false the
		/// reverse; set on entering either list and overridden by UpdateLists.
		/// </summary>
		private bool			m_bAvailableSelected = true;
		//Variables for Category Level
		private ArrayList		m_arrLoggerNames;
		//Variables for Select Button Text
		private string			m_strAdd;
		private string			m_strAddAll;
		private string			m_strRemove;
		private string			m_strRemoveAll;
		//Variables for Source
		private bool			m_bComboBoxChanged = false;
		/// <summary>
		/// Re-entry guards: filling the name combo in UpdateDisplay raises TextChanged, and
		/// renaming writes a list item, which can raise SelectedIndexChanged; each handler sets its
		/// flag so the other one ignores the echo.
		/// </summary>
		private bool			m_bListBoxChanged = false;
		#endregion

		#region Constructors and Destructor
		public LoggingLoggersPage()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer Generated Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingLoggersPage));
			this.m_grpSelectAppenders = new System.Windows.Forms.GroupBox();
			this.m_cmbName = new System.Windows.Forms.ComboBox();
			this.m_lstSelected = new System.Windows.Forms.ListBox();
			this.m_lstAvailable = new System.Windows.Forms.ListBox();
			this.m_lblSelected = new System.Windows.Forms.Label();
			this.m_lblAvailable = new System.Windows.Forms.Label();
			this.m_btnSelectAll = new System.Windows.Forms.Button();
			this.m_btnSelect = new System.Windows.Forms.Button();
			this.m_lblLevel = new System.Windows.Forms.Label();
			this.m_lblLoggerName = new System.Windows.Forms.Label();
			this.m_cbInherit = new System.Windows.Forms.CheckBox();
			this.m_cmbLevel = new System.Windows.Forms.ComboBox();
			this.m_btnDeleteLogger = new System.Windows.Forms.Button();
			this.m_btnNewLogger = new System.Windows.Forms.Button();
			this.m_lstLoggers = new System.Windows.Forms.ListBox();
			this.m_lblLoggers = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.m_grpSelectAppenders.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_headerPanel
			// 
			resources.ApplyResources(this.m_titleLabel, "m_titleLabel");
			// 
			// m_subtitleLabel
			// 
			resources.ApplyResources(this.m_subtitleLabel, "m_subtitleLabel");
			// 
			// m_grpSelectAppenders
			// 
			this.m_grpSelectAppenders.Controls.Add(this.m_cmbName);
			this.m_grpSelectAppenders.Controls.Add(this.m_lstSelected);
			this.m_grpSelectAppenders.Controls.Add(this.m_lstAvailable);
			this.m_grpSelectAppenders.Controls.Add(this.m_lblSelected);
			this.m_grpSelectAppenders.Controls.Add(this.m_lblAvailable);
			this.m_grpSelectAppenders.Controls.Add(this.m_btnSelectAll);
			this.m_grpSelectAppenders.Controls.Add(this.m_btnSelect);
			this.m_grpSelectAppenders.Controls.Add(this.m_lblLevel);
			this.m_grpSelectAppenders.Controls.Add(this.m_lblLoggerName);
			this.m_grpSelectAppenders.Controls.Add(this.m_cbInherit);
			this.m_grpSelectAppenders.Controls.Add(this.m_cmbLevel);
			resources.ApplyResources(this.m_grpSelectAppenders, "m_grpSelectAppenders");
			this.m_grpSelectAppenders.Name = "m_grpSelectAppenders";
			this.m_grpSelectAppenders.TabStop = false;
			// 
			// m_cmbName
			// 
			resources.ApplyResources(this.m_cmbName, "m_cmbName");
			this.m_cmbName.Name = "m_cmbName";
			this.m_cmbName.TextChanged += new System.EventHandler(this.m_cmbName_TextChanged);
			// 
			// m_lstSelected
			// 
			resources.ApplyResources(this.m_lstSelected, "m_lstSelected");
			this.m_lstSelected.Name = "m_lstSelected";
			this.m_lstSelected.Enter += new System.EventHandler(this.m_lstSelected_Enter);
			// 
			// m_lstAvailable
			// 
			resources.ApplyResources(this.m_lstAvailable, "m_lstAvailable");
			this.m_lstAvailable.Name = "m_lstAvailable";
			this.m_lstAvailable.Enter += new System.EventHandler(this.m_lstAvailable_Enter);
			// 
			// m_lblSelected
			// 
			resources.ApplyResources(this.m_lblSelected, "m_lblSelected");
			this.m_lblSelected.Name = "m_lblSelected";
			// 
			// m_lblAvailable
			// 
			resources.ApplyResources(this.m_lblAvailable, "m_lblAvailable");
			this.m_lblAvailable.Name = "m_lblAvailable";
			// 
			// m_btnSelectAll
			// 
			resources.ApplyResources(this.m_btnSelectAll, "m_btnSelectAll");
			this.m_btnSelectAll.Name = "m_btnSelectAll";
			this.m_btnSelectAll.Click += new System.EventHandler(this.m_btnSelectAll_Click);
			// 
			// m_btnSelect
			// 
			resources.ApplyResources(this.m_btnSelect, "m_btnSelect");
			this.m_btnSelect.Name = "m_btnSelect";
			this.m_btnSelect.Click += new System.EventHandler(this.m_btnSelect_Click);
			// 
			// m_lblLevel
			// 
			resources.ApplyResources(this.m_lblLevel, "m_lblLevel");
			this.m_lblLevel.Name = "m_lblLevel";
			// 
			// m_lblLoggerName
			// 
			resources.ApplyResources(this.m_lblLoggerName, "m_lblLoggerName");
			this.m_lblLoggerName.Name = "m_lblLoggerName";
			// 
			// m_cbInherit
			// 
			resources.ApplyResources(this.m_cbInherit, "m_cbInherit");
			this.m_cbInherit.Name = "m_cbInherit";
			this.m_cbInherit.Validating += new System.ComponentModel.CancelEventHandler(this.m_cbInherit_Validating);
			// 
			// m_cmbLevel
			// 
			this.m_cmbLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.m_cmbLevel, "m_cmbLevel");
			this.m_cmbLevel.Items.AddRange(new object[] {
            resources.GetString("m_cmbLevel.Items"),
            resources.GetString("m_cmbLevel.Items1"),
            resources.GetString("m_cmbLevel.Items2"),
            resources.GetString("m_cmbLevel.Items3"),
            resources.GetString("m_cmbLevel.Items4")});
			this.m_cmbLevel.Name = "m_cmbLevel";
			this.m_cmbLevel.Validating += new System.ComponentModel.CancelEventHandler(this.m_cmbLevel_Validating);
			// 
			// m_btnDeleteLogger
			// 
			resources.ApplyResources(this.m_btnDeleteLogger, "m_btnDeleteLogger");
			this.m_btnDeleteLogger.Name = "m_btnDeleteLogger";
			this.m_btnDeleteLogger.Click += new System.EventHandler(this.m_btnDeleteLogger_Click);
			// 
			// m_btnNewLogger
			// 
			resources.ApplyResources(this.m_btnNewLogger, "m_btnNewLogger");
			this.m_btnNewLogger.Name = "m_btnNewLogger";
			this.m_btnNewLogger.Click += new System.EventHandler(this.m_btnNewLogger_Click);
			// 
			// m_lstLoggers
			// 
			resources.ApplyResources(this.m_lstLoggers, "m_lstLoggers");
			this.m_lstLoggers.Name = "m_lstLoggers";
			this.m_lstLoggers.Sorted = true;
			this.m_lstLoggers.SelectedIndexChanged += new System.EventHandler(this.m_lstLoggers_SelectedIndexChanged);
			// 
			// m_lblLoggers
			// 
			resources.ApplyResources(this.m_lblLoggers, "m_lblLoggers");
			this.m_lblLoggers.Name = "m_lblLoggers";
			// 
			// LoggingLoggersPage
			// 
			this.Controls.Add(this.m_grpSelectAppenders);
			this.Controls.Add(this.m_btnDeleteLogger);
			this.Controls.Add(this.m_btnNewLogger);
			this.Controls.Add(this.m_lstLoggers);
			this.Controls.Add(this.m_lblLoggers);
			this.Name = "LoggingLoggersPage";
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_lblLoggers, 0);
			this.Controls.SetChildIndex(this.m_lstLoggers, 0);
			this.Controls.SetChildIndex(this.m_btnNewLogger, 0);
			this.Controls.SetChildIndex(this.m_btnDeleteLogger, 0);
			this.Controls.SetChildIndex(this.m_grpSelectAppenders, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.m_grpSelectAppenders.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Overrides
		/// <summary>
		/// Called by the wizard to determine whether this page can be displayed
		/// </summary>
		/// <returns></returns>
		protected internal override bool OnSetActive()
		{
			Cursor.Current = Cursors.WaitCursor;
			if (!base.OnSetActive())
				return false;

			BaseWizardForm wiz = (BaseWizardForm)Wizard;
			m_logConfig = wiz.CurrentLoggingConfiguration;

			// Names are cached on first activation only, so later activations reuse the same list.
			if (m_arrLoggerNames == null)
				m_arrLoggerNames = m_logConfig.LoggerNames;

			m_strAdd = Resources.IDS_ADD;
			m_strAddAll = Resources.IDS_ADDALL;
			m_strRemove = Resources.IDS_REMOVE;
			m_strRemoveAll = Resources.IDS_REMOVEALL;

			m_lstLoggers.Items.Clear();
			bool rootExists = false;
			foreach (LoggerBase theLogger in m_logConfig.Loggers)
			{
				if (theLogger is RootLogger)
				{
					m_lstLoggers.Items.Insert(0, "root");
					rootExists = true;
				}
				else
				{
					// Loggers without a name stay in the configuration but get no list entry.
					Logger tmpLogger = (Logger)theLogger;
					if (tmpLogger.Name != null && tmpLogger.Name.Length > 0)
						m_lstLoggers.Items.Add(tmpLogger.Name);
				}

				// References to appenders missing from the configuration are collected first and
				// removed afterwards, so AppenderRefs is not changed while foreach walks it.
				ArrayList delList = new ArrayList();
				foreach (string appenderRef in theLogger.AppenderRefs)
				{
					if (m_logConfig.Appenders.GetIndexOf(appenderRef) == -1)
						delList.Add(appenderRef);
				}

				foreach (string staleRef in delList)
				{
					theLogger.AppenderRefs.Remove(staleRef);
				}

			}

			// After this block the root logger is index 0 of the configuration's loggers: created
			// at level INFO when absent, or found by the name "root" and moved to the front.
			if (!rootExists)
			{
				RootLogger rl = new RootLogger("INFO");
				m_logConfig.Loggers.Insert(0, rl);
				m_lstLoggers.Items.Insert(0, "root");
			}
			else
			{
				int idx = m_logConfig.Loggers.GetIndexOf("root");
				if (idx != 0)
				{
					RootLogger rl = m_logConfig.Loggers[idx] as RootLogger;
					if (rl != null)
					{
						m_logConfig.Loggers.RemoveAt(idx);
						m_logConfig.Loggers.Insert(0, rl);
					}
				}
			}

			// Setting the index raises SelectedIndexChanged, which binds m_currentLogger and fills
			// every control.
			m_lstLoggers.SelectedIndex = 0;

			Cursor.Current = Cursors.Default;

			// Only Back and Finish are offered, and Finish is labelled as a save.
			Wizard.SetFinishText(Resources.IDS_SAVE);
			Wizard.SetWizardButtons(WizardButtons.Back | WizardButtons.Finish);
			return true;
		}

		/// <summary>
		/// Overrides OnWizardBack method to provide custom functionality
		/// </summary>
		/// <returns></returns>
		protected internal override string OnWizardBack()
		{
			return "LoggingAppendersPage";
		}

		protected internal override bool OnWizardFinish()
		{
			string tmpMessage;
			// Success shows the target file name and logs the generated XML at debug level;
			// failure shows and logs only the file name, and returns false.
			bool result = m_logConfig.SaveChanges();
			if (result == true)
			{
				tmpMessage = Resources.IDS_LOGGING_SAVESUCCESS + Environment.NewLine + Environment.NewLine + m_logConfig.FileName;
				log.Debug(tmpMessage + Environment.NewLine + Environment.NewLine + m_logConfig.ConfigurationXml);

				// Zero means no extra options; right-to-left layouts get right-aligned,
				// right-to-left message text.
				MessageBoxOptions options = (MessageBoxOptions)0;
				if (RightToLeft == RightToLeft.Yes)
				{
					options = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
				}                

				MessageBox.Show(this, tmpMessage, Resources.IDS_SAVESUCCESSCAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, options);
				return true;
			}
			else
			{
				tmpMessage = Resources.IDS_LOGGING_SAVEFAIL + Environment.NewLine + Environment.NewLine + m_logConfig.FileName;
				log.Debug(tmpMessage);

				MessageBoxOptions options = (MessageBoxOptions)0;
				if (RightToLeft == RightToLeft.Yes)
				{
					options = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
				}                

				MessageBox.Show(this, Resources.IDS_LOGGING_SAVEFAIL + Environment.NewLine + Environment.NewLine + m_logConfig.FileName, Resources.IDS_SAVEFAILCAPTION, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, options);
				return false;
			}
		}
		#endregion

		#region Event Handlers
		private void m_btnNewLogger_Click(object sender, EventArgs e)
		{
			// Only the list entry is added here; selecting it raises SelectedIndexChanged, which
			// finds no configuration entry and creates the Logger from the level and inherit
			// values currently shown. A null name adds nothing.
			string newName = GetNewName();
			if (newName != null && newName.Length > 0)
			{
				int idx = m_lstLoggers.Items.Add(newName);
				m_lstLoggers.SelectedIndex = idx;
			}
		}

		private void m_btnDeleteLogger_Click(object sender, EventArgs e)
		{
			int currentIdx = m_lstLoggers.SelectedIndex;
			if (currentIdx < 0)
				return;
			int count = m_lstLoggers.Items.Count;
			// Selection moves to a neighbour before removal so that neighbour becomes the current
			// logger: with three items, deleting index 2 selects index 1, deleting index 0 selects
			// index 1, which then shifts to 0.
			if (currentIdx == count - 1)
				m_lstLoggers.SelectedIndex = currentIdx - 1;
			else
				m_lstLoggers.SelectedIndex = currentIdx + 1;

			string strLoggerName = (string)m_lstLoggers.Items[currentIdx];
			// The configuration entry is found by the displayed name, so list text and logger name
			// must stay in step.
			int logIdx = m_logConfig.Loggers.GetIndexOf(strLoggerName);
			m_logConfig.Loggers.RemoveAt(logIdx);
			m_logConfig.Loggers.TrimToSize();

			m_lstLoggers.Items.RemoveAt(currentIdx);
		}

		private void m_btnSelect_Click(object sender, EventArgs e)
		{
			ListBox lbFrom;
			ListBox lbTo;
			if (m_bAvailableSelected)
			{
				lbFrom = m_lstAvailable;
				lbTo = m_lstSelected;
			}
			else
			{
				lbFrom = m_lstSelected;
				lbTo = m_lstAvailable;
			}
			// Example: available holds A, B, C and B is highlighted (index 1); B moves to
			// selected, available becomes A, C and index 0 (A) is highlighted. An item at index 0
			// keeps index 0; an emptied source flips the direction.
			int currentIdx = lbFrom.SelectedIndex;
			if (currentIdx >= 0)
			{
				string strTmp = (string)lbFrom.SelectedItem;
				lbTo.Items.Add(strTmp);
				lbFrom.Items.Remove(strTmp);
			}
			else
				return;

			if (currentIdx == 0 && lbFrom.Items.Count > 0)
				lbFrom.SelectedIndex = 0;
			else if (lbFrom.Items.Count > 0)
				lbFrom.SelectedIndex = currentIdx - 1;
			else
				m_bAvailableSelected = !m_bAvailableSelected;
            
			// UpdateLists may reset the direction again, and the selected list is then copied into
			// the current logger's references.
			UpdateLists();
			UpdateButtons();
			UpdateAppenderRefs();
		}

		private void m_btnSelectAll_Click(object sender, EventArgs e)
		{
			ListBox lbFrom;
			ListBox lbTo;
			if (m_bAvailableSelected)
			{
				lbFrom = m_lstAvailable;
				lbTo = m_lstSelected;
				// Moving everything empties the source, so the direction flips to the other list.
				m_bAvailableSelected = false;
			}
			else
			{
				lbFrom = m_lstSelected;
				lbTo = m_lstAvailable;
				m_bAvailableSelected = true;
			}

			foreach(string strName in lbFrom.Items)
				lbTo.Items.Add(strName);
			lbFrom.Items.Clear();
            
			UpdateLists();
			UpdateButtons();
			UpdateAppenderRefs();
		}

		private void m_lstSelected_Enter(object sender, EventArgs e)
		{
			m_bAvailableSelected = false;
			UpdateButtons();
		}

		private void m_lstAvailable_Enter(object sender, EventArgs e)
		{
			m_bAvailableSelected = true;
			UpdateButtons();
		}

		private void m_lstLoggers_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skipped while a rename is writing the list item, so the rename does not rebind or
			// recreate the logger.
			if (m_bComboBoxChanged == false)
			{
				m_bListBoxChanged = true;
				string selectedLogger = (string)m_lstLoggers.SelectedItem;
				int idx = m_logConfig.Loggers.GetIndexOf(selectedLogger);
				// A name with no configuration entry, such as one just added by the New button,
				// gets a new Logger that is added to the configuration at once.
				if (idx == -1)
				{
					m_currentLogger = new Logger(selectedLogger, (string)m_cmbLevel.SelectedItem, m_cbInherit.Checked);
					m_logConfig.Loggers.Add(m_currentLogger);
				}
				else
				{
					m_currentLogger = m_logConfig.Loggers[idx];
				}

				UpdateDisplay();
				m_bListBoxChanged = false;
			}
		}
		#endregion

		#region Private Functions
		private void UpdateAppenderRefs()
		{
			if (m_currentLogger != null)
			{
				// References are rebuilt from scratch in the order of the selected list.
				m_currentLogger.AppenderRefs.Clear();
				foreach (string name in m_lstSelected.Items)
				{
					m_currentLogger.AppenderRefs.Add(name);
				}
			}
		}

		private void UpdateLists()
		{
			// Empty lists are disabled; the direction ends true whenever available has items,
			// false when only selected has items, and unchanged when both are empty.
			if (m_lstSelected.Items.Count == 0)
			{
				m_lstSelected.Enabled = false;
			}
			else
			{
				m_lstSelected.Enabled = true;
				m_bAvailableSelected = false;
			}

			if (m_lstAvailable.Items.Count == 0)
			{
				m_lstAvailable.Enabled = false;
			}
			else
			{
				m_lstAvailable.Enabled = true;
				m_bAvailableSelected = true;
			}
		}

		private void UpdateButtons()
		{
			if (m_bAvailableSelected)
			{
				m_btnSelect.Text = m_strAdd;
				m_btnSelectAll.Text = m_strAddAll;
			}
			else
			{
				m_btnSelect.Text = m_strRemove;
				m_btnSelectAll.Text = m_strRemoveAll;
			}
		}

		private void UpdateNameList(string currentName)
		{
			// The combo shows the current name first and selected, then names from the cached list
			// not already used by a listed logger; a null or empty current name leaves nothing
			// selected.
			m_cmbName.Items.Clear();

			if (currentName != null && currentName.Length > 0)
			{
				int idx = m_cmbName.Items.Add(currentName);
				m_cmbName.SelectedIndex = idx;
			}
			else
			{
				currentName = string.Empty;
			}

			foreach (string name in m_arrLoggerNames)
			{
				if (name == currentName) continue;
				bool alreadyUsed = false;
				foreach (string tmpName in m_lstLoggers.Items)
				{
					if (name == tmpName)
					{
						alreadyUsed = true;
						break;
					}
				}
				if (alreadyUsed == false) m_cmbName.Items.Add(name);
			}
		}

		private string GetNewName()
		{
			string retVal = null;
			// If the list lacks the resource name, the literal "logger" is returned; otherwise the
			// resource name plus 2 to 511 is tried, e.g. with the name and name2 listed the result
			// is name3, and null comes back when every suffix is taken.
			if (m_lstLoggers.Items.Contains(Resources.IDS_LOGGER) == false)
				retVal = "logger";
			else
			{
				for (int i = 2; i < 512; i++)
				{
					if (m_lstLoggers.Items.Contains(Resources.IDS_LOGGER + i.ToString()) == false)
					{
						retVal = Resources.IDS_LOGGER + i.ToString();
						break;
					}
				}
			}

			if (retVal != null)
				return retVal;
			return null;
		}

		private void UpdateDisplay()
		{
			// Root keeps a fixed name and cannot be deleted or set to inherit; ordinary loggers
			// get all three enabled and a rebuilt name list.
			if (m_currentLogger != null)
			{
				if (m_currentLogger is RootLogger)
				{
					RootLogger rl = (RootLogger)m_currentLogger;
					m_btnDeleteLogger.Enabled = false;
					m_cmbName.Enabled = false;
					m_cmbName.Text = Resources.IDS_FUNC_ROOT;
					m_cbInherit.Checked = false;
					m_cbInherit.Enabled = false;
					m_cmbLevel.SelectedItem = rl.Level;
				}
				else if (m_currentLogger is Logger)
				{
					Logger logger = (Logger)m_currentLogger;
					m_btnDeleteLogger.Enabled = true;
					m_cmbName.Enabled = true;
					UpdateNameList(logger.Name);
					m_cbInherit.Enabled = true;
					m_cbInherit.Checked = logger.InheritParentLoggers;
					m_cmbLevel.SelectedItem = logger.Level;
				}

				m_lstSelected.Items.Clear();
				m_lstAvailable.Items.Clear();

				bool found = false;
				// Each appender goes to the selected list when one of the logger's references
				// matches its name, else to available, so both lists follow the configuration's
				// appender order.
				foreach (Appender appender in m_logConfig.Appenders)
				{
					found = false;
					foreach (string appenderRef in m_currentLogger.AppenderRefs)
					{
						if (appender.Name == appenderRef)
						{
							m_lstSelected.Items.Add(appender.Name);
							found = true;
						}
					}

					if (found == false)
						m_lstAvailable.Items.Add(appender.Name);
				}

				UpdateLists();
				UpdateButtons();
			}
		}

		private void m_cmbLevel_Validating(object sender, CancelEventArgs e)
		{
			// Level and inherit reach the logger only when their control is validated, which
			// typically happens as focus leaves it.
			if (m_currentLogger != null)
				m_currentLogger.Level = (string)m_cmbLevel.SelectedItem;
		}

		private void m_cbInherit_Validating(object sender, CancelEventArgs e)
		{
			if (m_currentLogger != null && m_currentLogger is Logger)
				((Logger)m_currentLogger).InheritParentLoggers = m_cbInherit.Checked;   
		}

		private void m_cmbName_TextChanged(object sender, EventArgs e)
		{
			// Ignored while UpdateDisplay fills the combo; renaming applies only to Logger, skips
			// empty text, and writes the new name into the selected list item so later lookups by
			// name still match.
			if (m_bListBoxChanged == false)
			{
				m_bComboBoxChanged = true;
				if (m_currentLogger is Logger)
				{
					string tmpStr = m_cmbName.Text;
					if (tmpStr != null && tmpStr.Length > 0)
					{
						((Logger)m_currentLogger).Name = tmpStr;
						int idx = m_lstLoggers.SelectedIndex;
						m_lstLoggers.Items[idx] = tmpStr;
					}
				}
				m_bComboBoxChanged = false;
			}
		}
		#endregion
	}
}
