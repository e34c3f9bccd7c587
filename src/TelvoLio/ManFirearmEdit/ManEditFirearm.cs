/*
 * Implements a DotNetBar form that lists records in FirearmGrid and fills the detail controls for
 * one chosen record, with four radio buttons whose handlers switch the title and working state.
 * The constructor hands the user id, DYMO flag and machine id to helper calls before the controls
 * are built. The load handler then sets up MainCombo, reads MachineKey, refreshes the grid, adds
 * default rows and loads tables. A mouse press on the grid loads one record by id into sourceTable
 * and from there into the fields. The mode handlers and HandleCountChanged share PageTitle,
 * IsCreating and SelectedName, and most steps clear the fields before filling them again.
 */
using DataAccess;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using DYMO.Label.Framework;
using TelvoLio.Controls;
using TelvoLio.ManControls;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.ManFirearmEdit
{
    public partial class ManEditFirearm : OfficeForm
    {
        /// <summary>
        /// SourceTable and sourceTable are separate fields that differ only in case: the mode
        /// handlers pass SourceTable to InstanceHolder083, while the grid handler stores the loaded
        /// record in sourceTable.
        /// </summary>
        private DataTable SourceTable;
        private DataTable sourceTable;
        /// <summary>
        /// Set in HandleFormLoad from Repository.GetStringById, before the grid and tables are
        /// loaded.
        /// </summary>
        private string MachineKey;
        private DataTable CaliberTable;
        private DataTable ManufacturerTable;
        private DataTable ModelTable;
        private DataTable TypeTable;
        private DataTable StatusTable;
        private DataTable ActionTable;
        private DataTable ReferenceTable;
        private DataTable HistoryTable;
        private DataTable NoteTable;
        private bool IsLoading;
        /// <summary>
        /// Each mode handler sets this from a config integer read as true when nonzero, so its
        /// value for each mode comes from configuration.
        /// </summary>
        private bool IsCreating;
        /// <summary>
        /// Id of the record last picked in FirearmGrid, read from a cell of the clicked row and
        /// then passed to FillPagedTable.
        /// </summary>
        private int recordId;
        private ILabel LabelDocument;
        private long alertSequence;
        private IContainer Components;
        private TableLayoutPanel AdvancedPanel;
        private DataGridViewX FirearmGrid;
        private TableLayoutPanel FilterPanel;
        private TelvoLio.Controls.TextBoxBase ModelBox;
        private TelvoLio.Controls.TextBoxBase CaliberBox;
        private TelvoLio.Controls.TextBoxBase ManufacturerBox;
        private TelvoLio.Controls.TextBoxBase SerialBox;
        private TelvoLio.Controls.TextBoxBase NotesBox;
        private TelvoLio.Controls.TextBoxBase DescriptionBox;
        private TelvoLio.Controls.TextBoxBase StockNumberBox;
        private TableLayoutPanel DetailsPanel;
        private Panel ModePanel;
        private RadioButton AddRadio;
        private RadioButton EditRadio;
        private RadioButton DeleteRadio;
        private RadioButton ViewRadio;
        private ComboBoxEx MainCombo;
        private TableLayoutPanel SearchPanel;
        private TextBoxX SearchBox;
        private LabelX SearchLabel;
        private LabelX CodeLabel;
        private TextBoxX CodeBox;
        private LabelX NameLabel;
        private TextBoxX NameBox;
        private GroupPanel OwnerGroup;
        private TableLayoutPanel OwnerPanel;
        private GroupPanel DealerGroup;
        private LabelX DealerLabel;
        private TextBoxX serialBox;
        private TableLayoutPanel DealerTablePanel;
        private GroupPanel DatesGroup;
        private TableLayoutPanel DatesPanel;
        private LabelX AcquiredLabel;
        private LabelX DisposedLabel;
        private LabelX PriceLabel;
        private LabelX NotesLabel;
        private LabelX ReceivedLabel;
        private LabelX ShippedLabel;
        private LabelX DateLabel;
        private LabelX TypeLabel;
        private LabelX StatusLabel;
        private TextBoxX PriceBox;
        private TelvoLio.Controls.TextBoxBase EnableFirstBox;
        private ComboBoxEx typeCombo;
        private ComboBoxEx StatusCombo;
        private DateTimeInput acquiredDate;
        private ComboBoxBase ReceivedCombo;
        private GroupPanel ActionGroup;
        private TableLayoutPanel ActionPanel;
        private LabelX ActionLabel;
        private LabelX ActionTypeLabel;
        private LabelX ReasonLabel;
        private LabelX DestinationLabel;
        private LabelX DateOfLabel;
        private LabelX AmountLabel;
        private TextBoxX AmountBox;
        private TelvoLio.Controls.TextBoxBase EnableSecondBox;
        private ComboBoxEx ActionCombo;
        private ComboBoxEx ReasonCombo;
        private LabelX ReferenceLabel;
        private DateTimeInput DisposedDate;
        private ComboBoxBase DestinationCombo;
        private ComboBoxEx ModelCombo;
        private TableLayoutPanel ReferencePanel;
        private LabelX ReferenceNumberLabel;
        private TextBoxX notesBox;
        private TableLayoutPanel ButtonPanel;
        private ButtonX SaveButton;
        private ButtonX CancelButton;
        private ButtonX PrintButton;
        private ButtonX saveButton;
        private ButtonX NewButton;
        private ButtonX DeleteButton;
        private TelvoLio.Controls.TextBoxBase NoteBox;
        private TelvoLio.Controls.TextBoxBase RemarkBox;
        private TelvoLio.Controls.TextBoxBase ExtraBox;
        private TelvoLio.Controls.TextBoxBase TagBox;
        private DataGridViewTextBoxColumn SerialColumn;
        private DataGridViewTextBoxColumn ModelColumn;
        private DataGridViewTextBoxColumn CaliberColumn;
        private DataGridViewTextBoxColumn ManufacturerColumn;
        private DataGridViewTextBoxColumn TypeColumn;
        private DataGridViewTextBoxColumn StatusColumn;
        private DataGridViewTextBoxColumn DateColumn;
        private DataGridViewCheckBoxXColumn SelectColumn;
        private DataGridViewTextBoxColumn NoteColumn;
        private DataGridViewTextBoxColumn ReferenceColumn;
        private DataGridViewTextBoxColumn PriceColumn;
        private DataGridViewTextBoxColumn OwnerColumn;
        private DataGridViewTextBoxColumn LocationColumn;
        private CheckBoxX ExemptCheck;
        private LabelX ExemptLabel;
        private ComboBoxMan manufacturerCombo;
        private ComboBoxMan CaliberCombo;
        private ComboBoxMan TypeManCombo;
        /// <summary>
        /// One data-access instance serves both the machine key lookup and the record load.
        /// </summary>
        private SqlDataAccess Repository = new SqlDataAccess();
        /// <summary>
        /// Starts as the same resource string the Add handler assigns, so the form opens with the
        /// Add title.
        /// </summary>
        private string PageTitle = ResourceStrings.GetString(40199);
        /// <summary>
        /// Empty until HandleCountChanged reads it from MainCombo; the Add handler empties it
        /// again.
        /// </summary>
        private string SelectedName = string.Empty;
        private string PendingText = string.Empty;

        /// <summary>
        /// The three arguments go to helper calls before InitializeComponent, so that work is done
        /// before any control exists.
        /// </summary>
        public ManEditFirearm(int user_id, bool DYMO, string MachineID)
        {
            SharedHolder03.Call(user_id);
            SingletonHolder51.Call(DYMO);
            SingletonHolder09.Call(MachineID);
            this.InitializeComponent();
        }

        private void HandleFormLoad(object sender, EventArgs e)
        {
            // The same HandleCountChanged delegate is passed to InstanceHolder139 and then to
            // Singleton126; the View, Edit and Delete handlers repeat the first call and
            // HandleCountChanged repeats the second.
            InstanceHolder139.Invoke(this.MainCombo, new EventHandler(this.HandleCountChanged));
            Singleton126.Invoke(this.MainCombo, new EventHandler(this.HandleCountChanged));
            // Whether these two boxes are switched on comes from config integers, taken as true
            // when nonzero.
            ControlStateSetter.Invoke(this.EnableFirstBox, ConfigValues.GetInt32(23364) != 0);
            ControlStateSetter.Invoke(this.EnableSecondBox, ConfigValues.GetInt32(23368) != 0);
            this.MachineKey = this.Repository.GetStringById(SingletonHolder0252.Call());
            // Order here: grid refresh, default rows, table load, and the save button state last,
            // after MachineKey is already set.
            this.RefreshRecordGrid();
            this.AddDefaultFirearmRows();
            this.LoadTables();
            InstanceHolder090.Invoke(this.SaveButton, Singleton033.Call());
        }

        private void HandleAdvancedToggled(object sender, EventArgs e)
        {
            // The value comes from a config flag, not from the sender, so every call applies the
            // same setting.
            InstanceHolder090.Invoke(this.AdvancedPanel, ConfigValues.GetInt32(23372) != 0);
        }

        private void HandleHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Resolves a help topic from this form and passes it on; the event arguments are not
            // used.
            Singleton064.Invoke(HelpTopicResolver.Call(this));
        }

        private void HandleGridMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridView.HitTestInfo hitTestInfo = GridHitTester.Invoke(this.FirearmGrid, Singleton094.Invoke(e), SingletonHolder0663.Invoke(e));
                // rowIndex starts at a configured default and is replaced by the hit row only when
                // the hit type equals another configured value; otherwise the default row's record
                // is loaded.
                int rowIndex = ConfigValues.GetInt32(23376);
                if ((int)HitTestTypeAccessor.Invoke(hitTestInfo) == ConfigValues.GetInt32(23380))
                {
                    rowIndex = HitRowReader.Invoke(hitTestInfo);
                }
                // Fields are cleared before the id is read, so a failure past this point leaves
                // them cleared.
                this.ClearAllFields();
                string query = ResourceStrings.GetString(69722);
                // The id is read from a configured column of the chosen row and converted through
                // the helper chain.
                this.recordId = SingletonHolder079.Call(SingletonHolder1412.Invoke(InstanceHolder039.Invoke(GridCellAccessor.Invoke(CellFormatter.Invoke(InstanceHolder062.Invoke(this.FirearmGrid), rowIndex)), ConfigValues.GetInt32(23384))));
                // Loads the record with a resource query, the id, and configured paging values and
                // flag, then copies it into the controls.
                this.sourceTable = this.Repository.FillPagedTable(query, this.recordId, ConfigValues.GetInt32(23388), "", "", ConfigValues.GetInt32(23392) != 0);
                this.FillFirearmTable(this.sourceTable, ConfigValues.GetInt32(23396) != 0);

                // The print button changes only when a named field of a configured row in
                // sourceTable matches a resource string; otherwise its state stays as it was.
                if (SingletonHolder0272.Call(InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(this.sourceTable), ConfigValues.GetInt32(23400)), ResourceStrings.GetString(10052))), ResourceStrings.GetString(66539)))
                {
                    SingletonHolder082.Invoke(this.PrintButton, ConfigValues.GetInt32(23404) != 0);
                }
            }
            catch
            {
            }
        }

        private void HandleAddChecked(object sender, EventArgs e)
        {
            // Does nothing unless SingletonHolder31 returns true for AddRadio.
            if (SingletonHolder31.Invoke(this.AddRadio))
            {
                // Add mode resets the search state, restores the starting title, clears the fields
                // and empties SelectedName, so RefreshRecordGrid runs with no name chosen.
                this.IsCreating = ConfigValues.GetInt32(23408) != 0;
                this.ResetSearchState();
                this.PageTitle = ResourceStrings.GetString(40199);
                this.ClearAllFields();
                InstanceHolder090.Invoke(this.MainCombo, ConfigValues.GetInt32(23412) != 0);
                this.SelectedName = string.Empty;
                this.RefreshRecordGrid();
            }
        }

        private void HandleViewChecked(object sender, EventArgs e)
        {
            if (SingletonHolder31.Invoke(this.ViewRadio))
            {
                // View, Edit and Delete follow one sequence: clear fields, pass SourceTable to
                // InstanceHolder083, add a record, set MainCombo state, show the search state,
                // then pass HandleCountChanged to InstanceHolder139 again.
                this.IsCreating = ConfigValues.GetInt32(23416) != 0;
                this.PageTitle = ResourceStrings.GetString(40213);
                this.ClearAllFields();
                InstanceHolder083.Invoke(this.SourceTable);
                this.AddFirearmRecord();
                InstanceHolder090.Invoke(this.MainCombo, ConfigValues.GetInt32(23420) != 0);
                this.ShowSearchState();
                InstanceHolder139.Invoke(this.MainCombo, new EventHandler(this.HandleCountChanged));
            }
        }

        private void HandleEditChecked(object sender, EventArgs e)
        {
            // Acts on DeleteRadio's state and sets the title from resource string 40220.
            if (SingletonHolder31.Invoke(this.DeleteRadio))
            {
                this.IsCreating = ConfigValues.GetInt32(23424) != 0;
                this.PageTitle = ResourceStrings.GetString(40220);
                this.ClearAllFields();
                InstanceHolder083.Invoke(this.SourceTable);
                this.AddFirearmRecord();
                InstanceHolder090.Invoke(this.MainCombo, ConfigValues.GetInt32(23428) != 0);
                this.ShowSearchState();
                InstanceHolder139.Invoke(this.MainCombo, new EventHandler(this.HandleCountChanged));
            }
        }

        private void HandleDeleteChecked(object sender, EventArgs e)
        {
            // Acts on EditRadio's state and sets the title from resource string 40225.
            if (SingletonHolder31.Invoke(this.EditRadio))
            {
                this.IsCreating = ConfigValues.GetInt32(23432) != 0;
                this.PageTitle = ResourceStrings.GetString(40225);
                this.ClearAllFields();
                InstanceHolder083.Invoke(this.SourceTable);
                this.AddFirearmRecord();
                InstanceHolder090.Invoke(this.MainCombo, ConfigValues.GetInt32(23436) != 0);
                this.ShowSearchState();
                InstanceHolder139.Invoke(this.MainCombo, new EventHandler(this.HandleCountChanged));
            }
        }

        private void HandleCountChanged(object sender, EventArgs e)
        {
            // Runs only when the value SingletonHolder36 reads from the sender is above a
            // configured threshold; the sender is cast to ComboBox, so any other sender type
            // throws.
            if (SingletonHolder36.Invoke((ComboBox)sender) > ConfigValues.GetInt32(23440))
            {
                // Passes this handler to Singleton126 and the grid mouse handler to
                // GridMouseBinder before touching SelectedName.
                Singleton126.Invoke(this.MainCombo, new EventHandler(this.HandleCountChanged));
                GridMouseBinder.Invoke(this.FirearmGrid, new MouseEventHandler(this.HandleGridMouseDown));
                // SelectedName is set before RefreshRecordGrid runs, and the fields are then
                // filled from ReferenceTable with a configured flag.
                this.SelectedName = SingletonHolder126.Invoke(this.MainCombo);
                this.RefreshRecordGrid();
                this.FillFirearmTable(this.ReferenceTable, ConfigValues.GetInt32(23444) != 0);
            }
        }
    }
}
