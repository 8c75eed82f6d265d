/*
 * A modal dialog edits an appender's ordered filter list. The constructor copies the appender's
 * filters into a list box, and the user can then add, delete, reorder, retype and edit them. Only
 * OK writes the list back to the appender, in list order. m_currentFilter tracks the filter
 * selected in the list box, and the level combos and the string text box write into that object.
 * Selecting a list item sets it and calls UpdateDisplay, which loads its values into the controls
 * and shows one settings panel; choosing another type in the type combo replaces the selected
 * filter with one built by CreateFilter from the controls' current values.
 */
using BRATALIA.Itconfig.Library.Utilities;
using BRATALIA.Itconfig.Library.Utilities.Configuration;
using BRATALIA.Itconfig.Library.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BRATALIA.Itconfig.Library.Forms
{
   /// <summary>
   /// Form that controls the filter list for an appender
   /// </summary>
   internal class FiltersForm : System.Windows.Forms.Form
   {
      #region Fields
      private System.Windows.Forms.ListBox m_lstFilters;
      private System.Windows.Forms.Button m_btnNew;
      private System.Windows.Forms.Button m_btnDelete;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Button m_btnUp;
      private System.Windows.Forms.Panel m_pnlLevelRange;
      private System.Windows.Forms.Button m_btnDown;
      private System.Windows.Forms.Label m_lblType;
      private System.Windows.Forms.Label m_lblMinimum;
      private System.Windows.Forms.Label m_lblMaximum;
      private System.Windows.Forms.ComboBox m_cmbMinimum;
      private System.Windows.Forms.ComboBox m_cmbMaximum;
      private System.Windows.Forms.Label m_lblStringMatch;
      private System.Windows.Forms.TextBox m_txtStringMatch;
      /// <summary>
      /// Holds the logging level tables that the three level combos bind to; the constructor
      /// replaces the designer-created instance with the one GetListDataSource returns.
      /// </summary>
      private ListDataSet m_listDataSet;
      private System.Windows.Forms.Panel m_pnlStringMatch;
      private System.ComponentModel.Container components = null;
      private Button m_btnCancel;
      private Button m_btnOK;
      private Library.Utilities.Configuration.Appender m_appender;
      /// <summary>
      /// Filter selected in the list box, or null when nothing is selected; each edit handler
      /// writes into it only when its runtime type matches that handler's control.
      /// </summary>
      private Library.Utilities.Configuration.Filter m_currentFilter = null;
      private ComboBox m_cmbFilterType;
      private Panel m_pnlLevelMatch;
      private Label m_lblLevelToMatch;
      private ComboBox m_cmbLevelMatch;
      #endregion

      #region Constructor, dispose, designer

      /// <summary>
      /// Order matters here: the combos get their data sources before any filter is selected,
      /// because selecting the first item runs UpdateDisplay, which sets their SelectedValue.
      /// </summary>
      public FiltersForm( Utilities.Configuration.Appender appender )
      {
         InitializeComponent();

         // Uses the system icon title font and keeps it current through the static
         // UserPreferenceChanged event, which FormClosing unhooks again.
         Font = SystemFonts.IconTitleFont;
         Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(
            SystemEvents_UserPreferenceChanged);
         FormClosing += new FormClosingEventHandler(Form1_FormClosing);

         m_appender = appender;

         // Populate logging level combo boxes
         m_listDataSet = StaticMethods.GetListDataSource();

         // Each combo binds its own level table, since combos sharing one list in the form's
         // binding context would move their selection together. The defaults are the first entry
         // for the minimum, the fifth for the maximum and the first for level match, and a new
         // range or level filter picks these up until another filter's values are displayed.
         m_cmbMinimum.DataSource = m_listDataSet.LoggingLevel1;
         m_cmbMinimum.SelectedIndex = 0;
         m_cmbMaximum.DataSource = m_listDataSet.LoggingLevel2;
         m_cmbMaximum.SelectedIndex = 4;
         m_cmbLevelMatch.DataSource = m_listDataSet.LoggingLevel3;
         m_cmbLevelMatch.SelectedIndex = 0;

         foreach ( Utilities.Configuration.Filter filter in appender.Filters )
         {
            m_lstFilters.Items.Add( filter );
         }

         // Selecting index 0 fires m_lstFilters_SelectedIndexChanged, which sets m_currentFilter
         // and refreshes the display.
         if ( m_lstFilters.Items.Count > 0 ) m_lstFilters.SelectedIndex = 0;

         // Needed for an empty list, where no selection event runs: with m_currentFilter still
         // null, this disables editing and hides every panel.
         UpdateDisplay();

         CenterToParent();
      }

      /// <summary>
      /// Only changes in the Window category reapply the font.
      /// </summary>
      void SystemEvents_UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
      {
         if ( e.Category == Microsoft.Win32.UserPreferenceCategory.Window)
            Font = SystemFonts.IconTitleFont;
      }

      /// <summary>
      /// SystemEvents is static and keeps a reference to each handler, so unhooking here stops a
      /// closed form from being kept alive and updated.
      /// </summary>
      void Form1_FormClosing(object sender, FormClosingEventArgs e)
      {
         Microsoft.Win32.SystemEvents.UserPreferenceChanged -= new Microsoft.Win32.UserPreferenceChangedEventHandler(
            SystemEvents_UserPreferenceChanged);
      }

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


      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FiltersForm));
         this.m_lstFilters = new System.Windows.Forms.ListBox();
         this.m_btnNew = new System.Windows.Forms.Button();
         this.m_btnDelete = new System.Windows.Forms.Button();
         this.label1 = new System.Windows.Forms.Label();
         this.m_btnUp = new System.Windows.Forms.Button();
         this.m_btnDown = new System.Windows.Forms.Button();
         this.m_lblType = new System.Windows.Forms.Label();
         this.m_pnlLevelRange = new System.Windows.Forms.Panel();
         this.m_cmbMaximum = new System.Windows.Forms.ComboBox();
         this.m_cmbMinimum = new System.Windows.Forms.ComboBox();
         this.m_lblMaximum = new System.Windows.Forms.Label();
         this.m_lblMinimum = new System.Windows.Forms.Label();
         this.m_listDataSet = new BRATALIA.Itconfig.Library.Utilities.ListDataSet();
         this.m_pnlStringMatch = new System.Windows.Forms.Panel();
         this.m_txtStringMatch = new System.Windows.Forms.TextBox();
         this.m_lblStringMatch = new System.Windows.Forms.Label();
         this.m_btnCancel = new System.Windows.Forms.Button();
         this.m_btnOK = new System.Windows.Forms.Button();
         this.m_cmbFilterType = new System.Windows.Forms.ComboBox();
         this.m_pnlLevelMatch = new System.Windows.Forms.Panel();
         this.m_cmbLevelMatch = new System.Windows.Forms.ComboBox();
         this.m_lblLevelToMatch = new System.Windows.Forms.Label();
         this.m_pnlLevelRange.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.m_listDataSet)).BeginInit();
         this.m_pnlStringMatch.SuspendLayout();
         this.m_pnlLevelMatch.SuspendLayout();
         this.SuspendLayout();
         // 
         // m_lstFilters
         // 
         resources.ApplyResources(this.m_lstFilters, "m_lstFilters");
         this.m_lstFilters.Name = "m_lstFilters";
         this.m_lstFilters.SelectedIndexChanged += new System.EventHandler(this.m_lstFilters_SelectedIndexChanged);
         // 
         // m_btnNew
         // 
         resources.ApplyResources(this.m_btnNew, "m_btnNew");
         this.m_btnNew.Name = "m_btnNew";
         this.m_btnNew.Click += new System.EventHandler(this.m_btnNew_Click);
         // 
         // m_btnDelete
         // 
         resources.ApplyResources(this.m_btnDelete, "m_btnDelete");
         this.m_btnDelete.Name = "m_btnDelete";
         this.m_btnDelete.Click += new System.EventHandler(this.m_btnDelete_Click);
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // m_btnUp
         // 
         resources.ApplyResources(this.m_btnUp, "m_btnUp");
         this.m_btnUp.Name = "m_btnUp";
         this.m_btnUp.Click += new System.EventHandler(this.m_btnUp_Click);
         // 
         // m_btnDown
         // 
         resources.ApplyResources(this.m_btnDown, "m_btnDown");
         this.m_btnDown.Name = "m_btnDown";
         this.m_btnDown.Click += new System.EventHandler(this.m_btnDown_Click);
         // 
         // m_lblType
         // 
         resources.ApplyResources(this.m_lblType, "m_lblType");
         this.m_lblType.Name = "m_lblType";
         // 
         // m_pnlLevelRange
         // 
         this.m_pnlLevelRange.Controls.Add(this.m_cmbMaximum);
         this.m_pnlLevelRange.Controls.Add(this.m_cmbMinimum);
         this.m_pnlLevelRange.Controls.Add(this.m_lblMaximum);
         this.m_pnlLevelRange.Controls.Add(this.m_lblMinimum);
         resources.ApplyResources(this.m_pnlLevelRange, "m_pnlLevelRange");
         this.m_pnlLevelRange.Name = "m_pnlLevelRange";
         // 
         // m_cmbMaximum
         // 
         this.m_cmbMaximum.DisplayMember = "LevelText";
         this.m_cmbMaximum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.m_cmbMaximum, "m_cmbMaximum");
         this.m_cmbMaximum.Name = "m_cmbMaximum";
         this.m_cmbMaximum.ValueMember = "LevelText";
         this.m_cmbMaximum.SelectedIndexChanged += new System.EventHandler(this.m_cmbMaximum_SelectedIndexChanged);
         // 
         // m_cmbMinimum
         // 
         this.m_cmbMinimum.DisplayMember = "LevelText";
         this.m_cmbMinimum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.m_cmbMinimum, "m_cmbMinimum");
         this.m_cmbMinimum.Name = "m_cmbMinimum";
         this.m_cmbMinimum.ValueMember = "LevelText";
         this.m_cmbMinimum.SelectedIndexChanged += new System.EventHandler(this.m_cmbMinimum_SelectedIndexChanged);
         // 
         // m_lblMaximum
         // 
         resources.ApplyResources(this.m_lblMaximum, "m_lblMaximum");
         this.m_lblMaximum.Name = "m_lblMaximum";
         // 
         // m_lblMinimum
         // 
         resources.ApplyResources(this.m_lblMinimum, "m_lblMinimum");
         this.m_lblMinimum.Name = "m_lblMinimum";
         // 
         // m_listDataSet
         // 
         this.m_listDataSet.DataSetName = "ListDataSet";
         this.m_listDataSet.Locale = new System.Globalization.CultureInfo("en-US");
         this.m_listDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
         // 
         // m_pnlStringMatch
         // 
         this.m_pnlStringMatch.Controls.Add(this.m_txtStringMatch);
         this.m_pnlStringMatch.Controls.Add(this.m_lblStringMatch);
         resources.ApplyResources(this.m_pnlStringMatch, "m_pnlStringMatch");
         this.m_pnlStringMatch.Name = "m_pnlStringMatch";
         // 
         // m_txtStringMatch
         // 
         resources.ApplyResources(this.m_txtStringMatch, "m_txtStringMatch");
         this.m_txtStringMatch.Name = "m_txtStringMatch";
         this.m_txtStringMatch.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtStringMatch_Validating);
         // 
         // m_lblStringMatch
         // 
         resources.ApplyResources(this.m_lblStringMatch, "m_lblStringMatch");
         this.m_lblStringMatch.Name = "m_lblStringMatch";
         // 
         // m_btnCancel
         // 
         resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
         this.m_btnCancel.Name = "m_btnCancel";
         this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
         // 
         // m_btnOK
         // 
         resources.ApplyResources(this.m_btnOK, "m_btnOK");
         this.m_btnOK.Name = "m_btnOK";
         this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
         // 
         // m_cmbFilterType
         // 
         this.m_cmbFilterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.m_cmbFilterType, "m_cmbFilterType");
         this.m_cmbFilterType.Items.AddRange(new object[] {
            resources.GetString("m_cmbFilterType.Items"),
            resources.GetString("m_cmbFilterType.Items1"),
            resources.GetString("m_cmbFilterType.Items2"),
            resources.GetString("m_cmbFilterType.Items3")});
         this.m_cmbFilterType.Name = "m_cmbFilterType";
         this.m_cmbFilterType.SelectedIndexChanged += new System.EventHandler(this.m_cmbFilterType_SelectedIndexChanged);
         // 
         // m_pnlLevelMatch
         // 
         this.m_pnlLevelMatch.Controls.Add(this.m_cmbLevelMatch);
         this.m_pnlLevelMatch.Controls.Add(this.m_lblLevelToMatch);
         resources.ApplyResources(this.m_pnlLevelMatch, "m_pnlLevelMatch");
         this.m_pnlLevelMatch.Name = "m_pnlLevelMatch";
         // 
         // m_cmbLevelMatch
         // 
         this.m_cmbLevelMatch.DataSource = this.m_listDataSet.LoggingLevel1;
         this.m_cmbLevelMatch.DisplayMember = "LevelText";
         this.m_cmbLevelMatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.m_cmbLevelMatch, "m_cmbLevelMatch");
         this.m_cmbLevelMatch.Name = "m_cmbLevelMatch";
         this.m_cmbLevelMatch.ValueMember = "LevelText";
         this.m_cmbLevelMatch.SelectedIndexChanged += new System.EventHandler(this.m_cmbLevelMatch_SelectedIndexChanged);
         // 
         // m_lblLevelToMatch
         // 
         resources.ApplyResources(this.m_lblLevelToMatch, "m_lblLevelToMatch");
         this.m_lblLevelToMatch.Name = "m_lblLevelToMatch";
         // 
         // FiltersForm
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.m_cmbFilterType);
         this.Controls.Add(this.m_btnOK);
         this.Controls.Add(this.m_btnCancel);
         this.Controls.Add(this.m_lblType);
         this.Controls.Add(this.m_btnDown);
         this.Controls.Add(this.m_btnUp);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.m_btnDelete);
         this.Controls.Add(this.m_btnNew);
         this.Controls.Add(this.m_lstFilters);
         this.Controls.Add(this.m_pnlLevelRange);
         this.Controls.Add(this.m_pnlStringMatch);
         this.Controls.Add(this.m_pnlLevelMatch);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FiltersForm";
         this.ShowInTaskbar = false;
         this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
         this.m_pnlLevelRange.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.m_listDataSet)).EndInit();
         this.m_pnlStringMatch.ResumeLayout(false);
         this.m_pnlStringMatch.PerformLayout();
         this.m_pnlLevelMatch.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion
      #region Private methods

      /// <summary>
      /// Insert our completed filter list back into the appender.
      /// </summary>
      private void m_btnOK_Click( object sender, System.EventArgs e )
      {
         // Replaces the appender's filters wholesale so that additions, deletions and the list box
         // order all take effect; Cancel skips this step.
         m_appender.Filters.Clear();
         foreach ( Utilities.Configuration.Filter filter in m_lstFilters.Items )
         {
            m_appender.Filters.Add( filter );
         }
         DialogResult = DialogResult.OK;
         Close();
      }

      private void m_btnCancel_Click( object sender, System.EventArgs e )
      {
         DialogResult = DialogResult.Cancel;
         Close();
      }

      /// <summary>
      /// Update display to reflect current filter properties.
      /// </summary>
      private void UpdateDisplay()
      {
         // There are three cases: a supported filter gets its type selected, its panel shown and
         // its values loaded; an unsupported one can only be deleted or moved; and with no
         // selection everything is disabled. The up/down states set here are refined at the end by
         // ConfigureOrderingButtons, which also checks the item's position.
         if ( m_currentFilter != null )
         {
            if ( m_currentFilter.FilterType != FilterType.UnsupportedFilter )
            {
               // Configure all the up/down/delete/combo box enabled flags.
               if ( m_lstFilters.Items.Count == 1 ) // No ordering needed for
               {                                    // only one item in list.
                  m_btnUp.Enabled = false;
                  m_btnDown.Enabled = false;
               }
               else // currently we have more than one item, so ordering is enabled
               {
                  m_btnUp.Enabled = true;
                  m_btnDown.Enabled = true;
               }
               m_btnDelete.Enabled = true;
               // The type combo is enabled before its index is set because ConfigureFilterPanels
               // hides every panel while the combo is disabled. The index is the FilterType value
               // cast to int, so the enum order must match the combo items and CreateFilter's
               // cases (0 level match, 1 level range, 2 string match, 3 deny all). Setting the
               // index raises SelectedIndexChanged, which does not replace the filter because the
               // index already equals its type.
               m_cmbFilterType.Enabled = true;

               // Configure the combo box.
               m_cmbFilterType.SelectedIndex = (int)m_currentFilter.FilterType;

               // Configure the proper display panel.
               ConfigureFilterPanels();

               // Configure the display values.
               switch ( m_currentFilter.FilterType )
               {
                  case FilterType.LevelMatchFilter:
                     LevelMatchFilter filter = (LevelMatchFilter)m_currentFilter;
                     // The level is matched against the combo's ValueMember, the level text.
                     m_cmbLevelMatch.SelectedValue = filter.LevelToMatch;
                     break;
                  case FilterType.LevelRangeFilter:
                     LevelRangeFilter rangeFilter = (LevelRangeFilter)m_currentFilter;
                     m_cmbMinimum.SelectedValue = rangeFilter.LevelMin;
                     m_cmbMaximum.SelectedValue = rangeFilter.LevelMax;
                     break;
                  case FilterType.StringMatchFilter:
                     StringMatchFilter stringMatchFilter = (StringMatchFilter)m_currentFilter;
                     m_txtStringMatch.Text = stringMatchFilter.StringToMatch;
                     break;
                  default:
                     break;
               }
            }
            // unsupported filter: it can still be deleted or reordered,
            // but not edited
            else
            {
               m_btnDelete.Enabled = true;
               if ( m_lstFilters.Items.Count == 1 ) // No ordering needed for
               {                                    // only one item in list.
                  m_btnUp.Enabled = false;
                  m_btnDown.Enabled = false;
               }
               else // currently we have more than one item, so ordering is enabled
               {
                  m_btnUp.Enabled = true;
                  m_btnDown.Enabled = true;
               }

               // Index -1 clears the type choice, and the handler's -1 check keeps this from
               // replacing the unsupported filter.
               m_cmbFilterType.SelectedIndex = -1;
               m_cmbFilterType.Enabled = false;
               ConfigureFilterPanels();
            }
         }
         else // no item selected
         {
            m_btnDelete.Enabled = false;
            m_btnUp.Enabled = false;
            m_btnDown.Enabled = false;
            m_cmbFilterType.Enabled = false;
            ConfigureFilterPanels(false, false, false);
         }

         ConfigureOrderingButtons();
      }

      /// <summary>
      /// Runs both on a user choice and when UpdateDisplay sets the index. Only a real type change
      /// on a selected filter triggers replacement: for example, a level match filter (index 0)
      /// switched to index 2 becomes a new string match filter built from the text box.
      /// </summary>
      private void m_cmbFilterType_SelectedIndexChanged( object sender, System.EventArgs e )
      {
         ConfigureFilterPanels();
         // Have to delete and replace filter.
         if ( m_currentFilter != null
            && m_cmbFilterType.SelectedIndex != (int)m_currentFilter.FilterType
            && m_cmbFilterType.SelectedIndex != -1 )
         {
            ReplaceFilter();
         }
      }

      /// <summary>
      /// Maps the type combo index to the one panel to show; deny all (3) has no settings and so
      /// gets no panel, and -1 leaves the panels as they are.
      /// </summary>
      private void ConfigureFilterPanels()
      {
         if ( !m_cmbFilterType.Enabled )
         {
            ConfigureFilterPanels( false, false, false );
         }
         else
         {
            switch ( m_cmbFilterType.SelectedIndex )
            {
               case 0:
                  ConfigureFilterPanels( true, false, false );
                  break;
               case 1:
                  ConfigureFilterPanels( false, true, false );
                  break;
               case 2:
                  ConfigureFilterPanels( false, false, true );
                  break;
               case 3:
                  ConfigureFilterPanels( false, false, false );
                  break;
               default:
                  break;
            }
         }
      }

      private void ConfigureFilterPanels( bool showLevelMatch,
         bool showLevelRange,
         bool showStringMatch )
      {
         m_pnlLevelMatch.Visible = showLevelMatch;
         m_pnlLevelRange.Visible = showLevelRange;
         m_pnlStringMatch.Visible = showStringMatch;
      }

      /// <summary>
      /// Swaps the selected list entry for a freshly built filter of the chosen type, which takes
      /// its settings from whatever the shared controls currently show rather than from the old
      /// filter.
      /// </summary>
      private void ReplaceFilter()
      {
         Utilities.Configuration.Filter filter = CreateFilter();
         int selectedIndex = m_lstFilters.SelectedIndex;
         m_lstFilters.Items[selectedIndex] = filter;
         m_currentFilter = filter;
         UpdateDisplay();
      }

      /// <summary>
      /// Builds a filter from the type combo and the current control values, and returns null when
      /// no type is chosen (index -1).
      /// </summary>
      private Utilities.Configuration.Filter CreateFilter()
      {
         Utilities.Configuration.Filter filter = null;
         switch ( m_cmbFilterType.SelectedIndex )
         {
            case 0:
               filter = new LevelMatchFilter( (string)m_cmbLevelMatch.SelectedValue );
               break;
            case 1:
               filter = new LevelRangeFilter( (string)m_cmbMinimum.SelectedValue, (string)m_cmbMaximum.SelectedValue );
               break;
            case 2:
               filter = new StringMatchFilter( m_txtStringMatch.Text );
               break;
            case 3:
               filter = new DenyAllFilter();
               break;
            default:
               break;
         }
         return filter;
      }

      /// <summary>
      /// Enables moving only where a neighbour exists. With three items, index 0 allows only down,
      /// index 2 only up and index 1 both; with fewer than two items both buttons are disabled.
      /// </summary>
      private void ConfigureOrderingButtons()
      {
         int itemIndex = m_lstFilters.SelectedIndex;
         if ( m_lstFilters.Items.Count < 2 )
         {
            m_btnUp.Enabled = false;
            m_btnDown.Enabled = false;
         }
         else if ( itemIndex == 0 )
         {
            m_btnUp.Enabled = false;
            m_btnDown.Enabled = true;
         }
         else if ( itemIndex == m_lstFilters.Items.Count - 1 )
         {
            m_btnUp.Enabled = true;
            m_btnDown.Enabled = false;
         }
         else
         {
            m_btnUp.Enabled = true;
            m_btnDown.Enabled = true;
         }
      }

      /// <summary>
      /// The ordering buttons are set first; a cleared selection (index -1) keeps the previous
      /// m_currentFilter and display.
      /// </summary>
      private void m_lstFilters_SelectedIndexChanged( object sender, System.EventArgs e )
      {
         ConfigureOrderingButtons();

         if ( m_lstFilters.Items.Count > 0 && m_lstFilters.SelectedIndex >= 0 )
         {
            m_currentFilter = (Library.Utilities.Configuration.Filter)m_lstFilters.SelectedItem;
            UpdateDisplay();
         }
      }

      /// <summary>
      /// Appends a filter of the chosen type with the values shown, then selects it. When the type
      /// combo is disabled (no selection, or an unsupported filter), the type defaults to string
      /// match and an empty match text is filled from the resources.
      /// </summary>
      private void m_btnNew_Click( object sender, System.EventArgs e )
      {
         if ( !m_cmbFilterType.Enabled )
         {
            // The selected filter stays as it is; the type change below must not replace it.
            m_currentFilter = null;
            m_cmbFilterType.SelectedIndex = 2;
            m_cmbFilterType.Enabled = true;

            if ( m_txtStringMatch.Text.Length == 0 )
            {
               m_txtStringMatch.Text = Resources.IDS_GARRETRA;
            }
         }

         // Selecting the new index fires the list handler, which makes the new filter current
         // again and refreshes the display.
         m_currentFilter = CreateFilter();
         int index = m_lstFilters.Items.Add( m_currentFilter );
         m_lstFilters.SelectedIndex = index;
      }

      /// <summary>
      /// Moves the selection to a neighbour before removing, so the list handler loads a filter
      /// that stays in the list. With three items, deleting index 0 selects index 1, which becomes
      /// index 0 after RemoveAt; deleting index 2 selects index 1.
      /// </summary>
      private void m_btnDelete_Click( object sender, System.EventArgs e )
      {
         int index = m_lstFilters.SelectedIndex;
         if ( index < 0 )
         {
            return;
         }

         int count = m_lstFilters.Items.Count;
         if ( index == 0 && count > 1 )
         {
            m_lstFilters.SelectedIndex = 1;
         }
         else if ( count > 1 )
         {
            m_lstFilters.SelectedIndex = index - 1;
         }
         else
         {
            // Clearing the selection skips the list handler's update, so the current filter is
            // cleared here and UpdateDisplay below disables the controls.
            m_lstFilters.SelectedIndex = -1;
            m_currentFilter = null;
         }

         m_lstFilters.Items.RemoveAt( index );
         if ( m_currentFilter == null )
         {
            UpdateDisplay();
         }

         // Runs again because the item count dropped after the selection handler had already set
         // the buttons.
         ConfigureOrderingButtons();
      }

      /// <summary>
      /// Level and text edits go straight into the selected filter object held by the list box, so
      /// they are part of what OK writes back.
      /// </summary>
      private void m_cmbMinimum_SelectedIndexChanged( object sender, System.EventArgs e )
      {
         if ( m_currentFilter != null
            && m_currentFilter is LevelRangeFilter )
         {
            ( (LevelRangeFilter)m_currentFilter ).LevelMin = (string)m_cmbMinimum.SelectedValue;
         }
      }

      private void m_cmbMaximum_SelectedIndexChanged( object sender, System.EventArgs e )
      {
         if ( m_currentFilter != null
            && m_currentFilter is LevelRangeFilter )
         {
            ( (LevelRangeFilter)m_currentFilter ).LevelMax = (string)m_cmbMaximum.SelectedValue;
         }
      }

      /// <summary>
      /// The text is committed on validation, when focus leaves the box, not on each keystroke.
      /// </summary>
      private void m_txtStringMatch_Validating( object sender, System.ComponentModel.CancelEventArgs e )
      {
         if ( m_currentFilter != null
            && m_currentFilter is StringMatchFilter )
         {
            ( (StringMatchFilter)m_currentFilter ).StringToMatch = m_txtStringMatch.Text;
         }
      }

      private void m_cmbLevelMatch_SelectedIndexChanged( object sender, System.EventArgs e )
      {
         if ( m_currentFilter != null
            && m_currentFilter is LevelMatchFilter )
         {
            ( (LevelMatchFilter)m_currentFilter ).LevelToMatch = (string)m_cmbLevelMatch.SelectedValue;
         }
      }

      /// <summary>
      /// Swaps the selected filter with the one above it and reselects it at its new position,
      /// which refreshes the display through the list handler; this relies on
      /// ConfigureOrderingButtons disabling the button at index 0.
      /// </summary>
      private void m_btnUp_Click( object sender, System.EventArgs e )
      {
         if ( m_lstFilters.Items.Count == 0 )
         {
            return;
         }
         if ( m_lstFilters.SelectedIndex == -1 )
         {
            return;
         }
         int index = m_lstFilters.SelectedIndex;
         Utilities.Configuration.Filter currentFilter = (Utilities.Configuration.Filter)m_lstFilters.Items[index];
         Utilities.Configuration.Filter previousFilter = (Utilities.Configuration.Filter)m_lstFilters.Items[index - 1];
         m_lstFilters.Items[index - 1] = currentFilter;
         m_lstFilters.Items[index] = previousFilter;
         m_lstFilters.SelectedIndex = index - 1;
      }

      /// <summary>
      /// Mirrors the up handler by swapping with the next item, and relies on the down button being
      /// disabled for the last item.
      /// </summary>
      private void m_btnDown_Click( object sender, System.EventArgs e )
      {
         if ( m_lstFilters.Items.Count == 0 )
         {
            return;
         }
         int index = m_lstFilters.SelectedIndex;
         Utilities.Configuration.Filter nextFilter = (Utilities.Configuration.Filter)m_lstFilters.Items[index + 1];
         Utilities.Configuration.Filter currentFilter = (Utilities.Configuration.Filter)m_lstFilters.Items[index];
         m_lstFilters.Items[index + 1] = currentFilter;
         m_lstFilters.Items[index] = nextFilter;
         m_lstFilters.SelectedIndex = index + 1;
      }
      #endregion
   }
}
