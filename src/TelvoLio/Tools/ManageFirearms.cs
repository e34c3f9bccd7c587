/*
 * Shows three stacked grids: a top list loaded from the firearms table, and below it the form rows
 * and temp firearm rows for the ID picked in that list. The chosen ID lives in the shared field
 * _OldCatID. A row click, a serial typed into txtCatId, or the Print button sets it, and Refresh
 * and Delete reset it to 0. _TempFirearmDT caches the temp firearm table: Load fills it, and
 * Refresh and Delete read it again, so the serial box can search it without a query per keystroke.
 * Delete and Print act on active grid rows and report through numbered desktop alerts; the click,
 * Refresh, Delete and Print handlers wrap their grid work in try blocks that either ignore
 * failures or show a red alert.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using TelvoLio.Models;

namespace TelvoLio.Tools
{
    /// <summary>
    /// Form listing transaction forms (superGridControl3) with the forms (superGridControl2) and
    /// pending firearm entries (superGridControl1) for the selected one; _OldCatID holds the ID of
    /// the current selection, 0 meaning none.
    /// </summary>
    public partial class ManageFirearms : OfficeForm
    {
        /// <summary>
        /// Set by a top-grid click, a successful serial search and Print; reset to 0 by Refresh,
        /// Delete and a serial search that finds nothing.
        /// </summary>
        private int _OldCatID;
        /// <summary>
        /// Shared by every alert this form raises; each alert increments it first, and nothing
        /// resets it while the form lives.
        /// </summary>
        private long _NotifyCount;
        /// <summary>
        /// Filled in Load and refilled by Refresh and Delete; the serial search reads it without a
        /// null check, so Load must have run before the search box text changes.
        /// </summary>
        private DataTable _TempFirearmDT;
        /// <summary>
        /// Non-null only between Load and Shown.
        /// </summary>
        private FMask _FMask;

        private IContainer components;
        private PanelEx panelEx1;
        private TableLayoutPanel tableLayoutPanel1;
        private SuperGridControl superGridControl1;
        private SuperGridControl superGridControl2;
        private SuperGridControl superGridControl3;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private PanelEx panelEx2;
        private TableLayoutPanel tableLayoutPanel2;
        private ButtonX RefreshBtn;
        private ButtonX DeleteBtn;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private GridColumn gridColumn19;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private TableLayoutPanel tableLayoutPanel3;
        private LabelX labelX1;
        private TextBoxX txtCatId;
        private ButtonX PrintBtn;

        /// <summary>
        /// Built in the field initializer from sqlite_dat, before the constructor runs; every
        /// SqliteTools search and delete in this form goes through this one object.
        /// </summary>
        DBConnect m_DBConnect = new DBConnect(sqlite_dat);

        public ManageFirearms()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the two startup queries while the mask is up: first the top grid through Firearms,
        /// then the serial cache. The detail grids stay empty until an ID is chosen.
        /// </summary>
        private void ManageFirearms_Load(object sender, EventArgs e)
        {
            // The mask covers the form while the grids load; it is disposed in Shown, so Load must
            // run first.
            _FMask = new FMask(this);

            _FMask.Show(this);

            Firearms();

            // Cache of all temp firearm rows used by the serial search, so typing does not query
            // the database per keystroke.
            _TempFirearmDT = SqliteTools.SearchTableData(m_DBConnect, cF4473ToolsClass.TEMPFIREARMTBL, 0, 0, string.Empty, string.Empty, string.Empty, false);
        }

        private void ManageFirearms_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so _FMask is set here; it is nulled to avoid a second
            // dispose.
            _FMask.Dispose();
            _FMask = null;

            // Focus goes to the serial box so typing starts a search at once.
            bool focused = txtCatId.Focus();
        }

        /// <summary>
        /// F1 opens the help topic keyed by the form's Name, which the designer sets to
        /// "ManageFirearms".
        /// </summary>
        private void ManageFirearms_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            CommonTools.LaunchTopicDefault(Name);
        }

        /// <summary>
        /// Binds the result of a firearms-table search with ID 0 and empty filter strings to the
        /// top grid. AutoGenerateColumns is off there, so only the four designer columns appear:
        /// ID, last name, first name and form date.
        /// </summary>
        private void Firearms()
        {
            superGridControl3.PrimaryGrid.DataSource = SqliteTools.SearchTableData(m_DBConnect, cF4473ToolsClass.FIREARMSTBL, 0, 0, string.Empty, string.Empty, string.Empty, false);
        }

        private void SuperGridControl3_MouseClick(object sender, MouseEventArgs e)
        {
            // Any click on the forms grid resets the caption, since the previously chosen firearm
            // may not belong to the new form.
            DeleteBtn.Text = "Delete";
            // Clicks on headers or blank space hit no GridCell, so the selection and detail grids
            // stay as they are, though the caption above was already reset.
            if (superGridControl3.GetElementAt(e.Location) is GridCell)
            {
                try
                {
                    // Column 0 of the forms grid holds the ID used to filter both detail grids; a
                    // click without an active row throws and is ignored by the empty catch.
                    _OldCatID = Convert.ToInt32(superGridControl3.PrimaryGrid.GetCell(superGridControl3.PrimaryGrid.ActiveRow.Index, 0).Value);
                    // The middle grid gets form rows and the bottom grid gets temp firearm view
                    // rows for the same ID. If this first search throws, the second is skipped and
                    // the bottom grid keeps its old rows.
                    superGridControl2.PrimaryGrid.DataSource = SqliteTools.SearchTableData(m_DBConnect, cF4473ToolsClass.F4473TBL, _OldCatID, 0, string.Empty, string.Empty, string.Empty, false);
                    superGridControl1.PrimaryGrid.DataSource = SqliteTools.SearchTableData(m_DBConnect, cF4473ToolsClass.TEMPFIREARMVIEW, _OldCatID, 0, string.Empty, string.Empty, string.Empty, false);
                }
                catch
                {
                }
            }
        }

        private void RefreshBtn_Click(object sender, EventArgs e)
        {
            // Firearms runs outside the try, so an exception while loading the top grid propagates
            // rather than being ignored.
            Firearms();
            try
            {
                // Refresh drops the current selection: both detail grids are reloaded with ID 0
                // and the serial cache is re-read.
                _OldCatID = 0;
                _TempFirearmDT = SqliteTools.SearchTableData(m_DBConnect, cF4473ToolsClass.TEMPFIREARMTBL, 0, 0, string.Empty, string.Empty, string.Empty, false);
                superGridControl2.PrimaryGrid.DataSource = SqliteTools.SearchTableData(m_DBConnect, cF4473ToolsClass.F4473TBL, _OldCatID, 0, string.Empty, string.Empty, string.Empty, false);
                superGridControl1.PrimaryGrid.DataSource = SqliteTools.SearchTableData(m_DBConnect, cF4473ToolsClass.TEMPFIREARMVIEW, _OldCatID, 0, string.Empty, string.Empty, string.Empty, false);
                DeleteBtn.Text = "Delete";
            }
            catch
            {
            }
        }

        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Column 2 of the detail grid is the serial number and column 0 its ID; the delete
                // acts on the active row, so with no active row the exception lands in the catch
                // and shows the failure alert.
                if (MessageBox.Show(string.Concat("Delete the firearm with serial number ", Convert.ToString(superGridControl1.PrimaryGrid.GetCell(superGridControl1.PrimaryGrid.ActiveRow.Index, 2).Value), "?"), "Delete Firearm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The counter gives each alert a distinct number so stacked notifications do
                    // not replace one another.
                    _NotifyCount += 1;
                    // The success alert is shown before DeleteTableData runs; if that call throws,
                    // the red failure alert follows it.
                    new AlertNotification(string.Concat("Firearm ", Convert.ToString(superGridControl1.PrimaryGrid.GetCell(superGridControl1.PrimaryGrid.ActiveRow.Index, 2).Value), " deleted."), _NotifyCount, 5, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
                    // Worked case: with the active bottom row showing ID 42 and serial AB1, the
                    // prompt and the green alert name AB1 and the delete receives 42. The cell is
                    // read again here, after the dialog has closed.
                    SqliteTools.DeleteTableData(m_DBConnect, cF4473ToolsClass.TEMPFIREARMDELETETBL, false, Convert.ToInt32(superGridControl1.PrimaryGrid.GetCell(superGridControl1.PrimaryGrid.ActiveRow.Index, 0).Value), 0, string.Empty, string.Empty, 0);
                    DeleteBtn.Text = "Delete";
                    // After a delete the selection is reset to 0 and both detail grids are
                    // reloaded with that ID.
                    _OldCatID = 0;
                    _TempFirearmDT = SqliteTools.SearchTableData(m_DBConnect, cF4473ToolsClass.TEMPFIREARMTBL, 0, 0, string.Empty, string.Empty, string.Empty, false);
                    superGridControl2.PrimaryGrid.DataSource = SqliteTools.SearchTableData(m_DBConnect, cF4473ToolsClass.F4473VIEW, _OldCatID, 0, string.Empty, string.Empty, string.Empty, false);
                    superGridControl1.PrimaryGrid.DataSource = SqliteTools.SearchTableData(m_DBConnect, cF4473ToolsClass.TEMPFIREARMVIEW, _OldCatID, 0, string.Empty, string.Empty, string.Empty, false);
                    // Clearing the box raises TextChanged. Its search on the empty string finds no
                    // row unless a cached row has an empty serial, so it resets _OldCatID and the
                    // caption once more.
                    txtCatId.Text = string.Empty;
                    bool focused = txtCatId.Focus();
                }
            }
            catch
            {
                // Reached when there is no active row or when the dialog, alert or delete throws.
                // Steps that already ran, such as the green alert or the delete itself, stay in
                // effect.
                _NotifyCount += 1;
                new AlertNotification("Firearm delete failed.", _NotifyCount, 5, 0, eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
            }
        }

        private void SuperGridControl1_MouseClick(object sender, MouseEventArgs e)
        {
            // A click off a cell leaves the caption as it was.
            if (superGridControl1.GetElementAt(e.Location) is GridCell)
            {
                try
                {
                    // Caption shows the serial that Delete will act on, taken from the active row.
                    string SelectedData = Convert.ToString(superGridControl1.PrimaryGrid.GetCell(superGridControl1.PrimaryGrid.ActiveRow.Index, 2).Value);
                    DeleteBtn.Text = string.Concat("Delete (", SelectedData, ")");
                }
                catch
                {
                }
            }
        }

        private void TxtCatId_TextChanged(object sender, EventArgs e)
        {
            // Exact, case-sensitive match on the cached temp firearm table; txtCatId forces upper
            // case, so stored serials in lower case never match. The cache is only as fresh as the
            // last Load, Refresh or Delete.
            DataRow tempFirearmRow = _TempFirearmDT.AsEnumerable().Where(row => row.Field<string>(cF4473ToolsClass.TMPSERIALFIELD) == txtCatId.Text).FirstOrDefault();
            if (tempFirearmRow != null)
            {
                // The matched cache row's TMPIDFIELD value is the ID compared with column 0 of the
                // top grid below.
                _OldCatID = Convert.ToInt32(tempFirearmRow[cF4473ToolsClass.TMPIDFIELD]);
                GridPanel formPanel = superGridControl3.PrimaryGrid;
                foreach (GridRow gridrow in formPanel.Rows)
                {
                    gridrow.IsSelected = false;
                }
                // Deselecting every row first keeps only the matched form highlighted, since the
                // grid is set to single selection but IsSelected is set directly here.
                foreach (GridRow gridrow in formPanel.Rows)
                {
                    // Every top-grid row with this ID is selected and reloads the detail grids.
                    // The first serial hit in the bottom grid ends the whole handler, so later top
                    // rows are not visited.
                    if (Convert.ToInt32(gridrow.Cells[0].Value) == _OldCatID)
                    {
                        gridrow.IsSelected = true;
                        superGridControl2.PrimaryGrid.DataSource = SqliteTools.SearchTableData(m_DBConnect, cF4473ToolsClass.F4473TBL, _OldCatID, 0, string.Empty, string.Empty, string.Empty, false);
                        superGridControl1.PrimaryGrid.DataSource = SqliteTools.SearchTableData(m_DBConnect, cF4473ToolsClass.TEMPFIREARMVIEW, _OldCatID, 0, string.Empty, string.Empty, string.Empty, false);
                        // The detail grid is scanned right after rebinding; the return on the
                        // first serial match leaves any later rows with their previous selection
                        // state.
                        superGridControl1.Refresh();
                        foreach (GridRow firearmRow in superGridControl1.PrimaryGrid.Rows)
                        {
                            Console.WriteLine("Serial Number: {0}", Convert.ToString(firearmRow.Cells[2].Value));
                            firearmRow.IsSelected = false;
                            // The two-argument string.Equals is ordinal and case-sensitive, the
                            // same rule as the cache lookup.
                            if (string.Equals(Convert.ToString(firearmRow.Cells[2].Value), txtCatId.Text))
                            {
                                firearmRow.IsSelected = true;
                                // Making the row active lets DeleteBtn_Click act on the searched
                                // serial, because Delete reads the bottom grid's ActiveRow rather
                                // than its selection.
                                superGridControl1.PrimaryGrid.SetActiveRow(firearmRow);
                                DeleteBtn.Text = string.Concat("Delete (", txtCatId.Text, ")");
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                // No match clears the selection ID and the button caption so a later Delete does
                // not name a stale serial.
                _OldCatID = 0;
                DeleteBtn.Text = "Delete";
            }
        }

        /// <summary>
        /// Print handler. It loads the form record and its temp firearms for the top grid's active
        /// ID and hands both to the PDF builder.
        /// </summary>
        private void TempFirearmToF4473(object sender, EventArgs e)
        {
            try
            {
                // Printing uses the active row of the forms grid, not the serial search result;
                // with no active row the catch shows the load-failed alert.
                _OldCatID = Convert.ToInt32(superGridControl3.PrimaryGrid.GetCell(superGridControl3.PrimaryGrid.ActiveRow.Index, 0).Value);
                F4473 ff4473 = new F4473();
                List<TempFirearm_Model> TempFirearms = new List<TempFirearm_Model>();
                using (DataAccess dataAccess = new DataAccess())
                {
                    // Both reads use one DataAccess instance, which is disposed before the PDF
                    // work starts; the builder receives only the loaded objects.
                    ff4473 = dataAccess.GetF4473(_OldCatID);
                    TempFirearms = dataAccess.GetTempFirearmsByID(_OldCatID);
                }

                // The PDF builder is disposed right after producing the single signature-pad page.
                using (CreatePDF CreatePDF = new CreatePDF())
                {
                    CreatePDF.SingleSigPadPage(ff4473, TempFirearms, false, true);
                }
            }
            catch
            {
                _NotifyCount += 1;
                new AlertNotification("Attached Firearms load failed.", _NotifyCount, 5, 0, eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
            }
        }

        /// <summary>
        /// Disposes the designer container when one is present, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout puts a 40-pixel toolbar row over three equal grid rows holding superGridControl3,
        /// 2 and 1 from top to bottom. The column order added to each grid fixes the cell indexes
        /// the handlers read: 0 is the ID in the top and bottom grids, and 2 is the serial in the
        /// bottom grid.
        /// </summary>
        private void InitializeComponent()
        {
            Background background1 = new Background();
            BackColorBlend backColorBlend1 = new BackColorBlend();
            Background background2 = new Background();
            BackColorBlend backColorBlend2 = new BackColorBlend();
            Background background3 = new Background();
            BackColorBlend backColorBlend3 = new BackColorBlend();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ManageFirearms));
            this.panelEx1 = new PanelEx();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.superGridControl1 = new SuperGridControl();
            this.gridColumn5 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.gridColumn7 = new GridColumn();
            this.gridColumn8 = new GridColumn();
            this.gridColumn9 = new GridColumn();
            this.gridColumn10 = new GridColumn();
            this.gridColumn11 = new GridColumn();
            this.gridColumn12 = new GridColumn();
            this.superGridControl2 = new SuperGridControl();
            this.gridColumn13 = new GridColumn();
            this.gridColumn14 = new GridColumn();
            this.gridColumn15 = new GridColumn();
            this.gridColumn16 = new GridColumn();
            this.gridColumn17 = new GridColumn();
            this.gridColumn18 = new GridColumn();
            this.gridColumn19 = new GridColumn();
            this.gridColumn20 = new GridColumn();
            this.gridColumn21 = new GridColumn();
            this.superGridControl3 = new SuperGridControl();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.panelEx2 = new PanelEx();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.RefreshBtn = new ButtonX();
            this.DeleteBtn = new ButtonX();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.labelX1 = new LabelX();
            this.txtCatId = new TextBoxX();
            this.PrintBtn = new ButtonX();
            this.panelEx1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.tableLayoutPanel1);
            this.panelEx1.DisabledBackColor = Color.Empty;
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(1000, 700);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.superGridControl1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.superGridControl2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.superGridControl3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelEx2, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new Size(1000, 700);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // superGridControl1
            // 
            this.superGridControl1.Dock = DockStyle.Fill;
            this.superGridControl1.FilterExprColors.SysFunction = Color.DarkRed;
            this.superGridControl1.Location = new Point(3, 483);
            this.superGridControl1.Name = "superGridControl1";
            this.superGridControl1.PrimaryGrid.Columns.Add(this.gridColumn5);
            this.superGridControl1.PrimaryGrid.Columns.Add(this.gridColumn6);
            this.superGridControl1.PrimaryGrid.Columns.Add(this.gridColumn7);
            this.superGridControl1.PrimaryGrid.Columns.Add(this.gridColumn8);
            this.superGridControl1.PrimaryGrid.Columns.Add(this.gridColumn9);
            this.superGridControl1.PrimaryGrid.Columns.Add(this.gridColumn10);
            this.superGridControl1.PrimaryGrid.Columns.Add(this.gridColumn11);
            this.superGridControl1.PrimaryGrid.Columns.Add(this.gridColumn12);
            backColorBlend1.Colors = new Color[] { Color.FromArgb(240, 240, 240) };
            background1.BackColorBlend = backColorBlend1;
            this.superGridControl1.PrimaryGrid.DefaultVisualStyles.AlternateRowCellStyles.Default.Background = background1;
            this.superGridControl1.PrimaryGrid.InitialActiveRow = RelativeSelection.None;
            this.superGridControl1.PrimaryGrid.MultiSelect = false;
            this.superGridControl1.PrimaryGrid.SelectionGranularity = SelectionGranularity.Row;
            this.superGridControl1.PrimaryGrid.ShowRowDirtyMarker = false;
            this.superGridControl1.PrimaryGrid.ShowRowGridIndex = true;
            this.superGridControl1.PrimaryGrid.ShowRowHeaders = false;
            this.superGridControl1.Size = new Size(994, 214);
            this.superGridControl1.TabIndex = 3;
            this.superGridControl1.Text = "superGridControl1";
            this.superGridControl1.MouseClick += new MouseEventHandler(this.SuperGridControl1_MouseClick);
            // 
            // gridColumn5
            // 
            this.gridColumn5.DataPropertyName = cF4473ToolsClass.TMPIDFIELD;
            this.gridColumn5.HeaderText = "ID";
            this.gridColumn5.Name = "Column1";
            // 
            // gridColumn6
            // 
            this.gridColumn6.DataPropertyName = "Manufacturer";
            this.gridColumn6.HeaderText = "Manufacturer";
            this.gridColumn6.Name = "Column2";
            // 
            // gridColumn7
            // 
            this.gridColumn7.DataPropertyName = cF4473ToolsClass.TMPSERIALFIELD;
            this.gridColumn7.HeaderText = "Serial Number";
            this.gridColumn7.Name = "Column3";
            // 
            // gridColumn8
            // 
            this.gridColumn8.DataPropertyName = "Model";
            this.gridColumn8.HeaderText = "Model";
            this.gridColumn8.Name = "Column4";
            // 
            // gridColumn9
            // 
            this.gridColumn9.DataPropertyName = "Type";
            this.gridColumn9.HeaderText = "Type";
            this.gridColumn9.Name = "Column5";
            // 
            // gridColumn10
            // 
            this.gridColumn10.DataPropertyName = "Caliber";
            this.gridColumn10.HeaderText = "Caliber";
            this.gridColumn10.Name = "Column6";
            // 
            // gridColumn11
            // 
            this.gridColumn11.DataPropertyName = "Importer";
            this.gridColumn11.HeaderText = "Importer";
            this.gridColumn11.Name = "Column7";
            // 
            // gridColumn12
            // 
            this.gridColumn12.DataPropertyName = "Country";
            this.gridColumn12.HeaderText = "Country";
            this.gridColumn12.Name = "Column8";
            // 
            // superGridControl2
            // 
            this.superGridControl2.Dock = DockStyle.Fill;
            this.superGridControl2.FilterExprColors.SysFunction = Color.DarkRed;
            this.superGridControl2.Location = new Point(3, 263);
            this.superGridControl2.Name = "superGridControl2";
            this.superGridControl2.PrimaryGrid.Columns.Add(this.gridColumn13);
            this.superGridControl2.PrimaryGrid.Columns.Add(this.gridColumn14);
            this.superGridControl2.PrimaryGrid.Columns.Add(this.gridColumn15);
            this.superGridControl2.PrimaryGrid.Columns.Add(this.gridColumn16);
            this.superGridControl2.PrimaryGrid.Columns.Add(this.gridColumn17);
            this.superGridControl2.PrimaryGrid.Columns.Add(this.gridColumn18);
            this.superGridControl2.PrimaryGrid.Columns.Add(this.gridColumn19);
            this.superGridControl2.PrimaryGrid.Columns.Add(this.gridColumn20);
            this.superGridControl2.PrimaryGrid.Columns.Add(this.gridColumn21);
            backColorBlend2.Colors = new Color[] { Color.FromArgb(240, 240, 240) };
            background2.BackColorBlend = backColorBlend2;
            this.superGridControl2.PrimaryGrid.DefaultVisualStyles.AlternateRowCellStyles.Default.Background = background2;
            this.superGridControl2.PrimaryGrid.InitialActiveRow = RelativeSelection.None;
            this.superGridControl2.PrimaryGrid.MultiSelect = false;
            this.superGridControl2.PrimaryGrid.ReadOnly = true;
            this.superGridControl2.PrimaryGrid.SelectionGranularity = SelectionGranularity.Row;
            this.superGridControl2.PrimaryGrid.ShowRowDirtyMarker = false;
            this.superGridControl2.PrimaryGrid.ShowRowGridIndex = true;
            this.superGridControl2.PrimaryGrid.ShowRowHeaders = false;
            this.superGridControl2.Size = new Size(994, 214);
            this.superGridControl2.TabIndex = 2;
            this.superGridControl2.Text = "superGridControl2";
            // 
            // gridColumn13
            // 
            this.gridColumn13.DataPropertyName = "FormID";
            this.gridColumn13.HeaderText = "ID";
            this.gridColumn13.Name = "Column1";
            // 
            // gridColumn14
            // 
            this.gridColumn14.DataPropertyName = "BuyerLastName";
            this.gridColumn14.HeaderText = "Last Name";
            this.gridColumn14.Name = "Column2";
            // 
            // gridColumn15
            // 
            this.gridColumn15.DataPropertyName = "BuyerFirstName";
            this.gridColumn15.HeaderText = "First Name";
            this.gridColumn15.Name = "Column3";
            // 
            // gridColumn16
            // 
            this.gridColumn16.DataPropertyName = "TransferDate";
            this.gridColumn16.HeaderText = "Form Date";
            this.gridColumn16.Name = "Column4";
            // 
            // gridColumn17
            // 
            this.gridColumn17.DataPropertyName = "TransactionNumber";
            this.gridColumn17.HeaderText = "Transaction Number";
            this.gridColumn17.Name = "Column5";
            // 
            // gridColumn18
            // 
            this.gridColumn18.DataPropertyName = "Status";
            this.gridColumn18.HeaderText = "Status";
            this.gridColumn18.Name = "Column6";
            // 
            // gridColumn19
            // 
            this.gridColumn19.DataPropertyName = "Location";
            this.gridColumn19.HeaderText = "Location";
            this.gridColumn19.Name = "Column7";
            // 
            // gridColumn20
            // 
            this.gridColumn20.DataPropertyName = "Notes";
            this.gridColumn20.HeaderText = "Notes";
            this.gridColumn20.Name = "Column8";
            // 
            // gridColumn21
            // 
            this.gridColumn21.DataPropertyName = "Completed";
            this.gridColumn21.HeaderText = "Completed";
            this.gridColumn21.Name = "Column9";
            // 
            // superGridControl3
            // 
            this.superGridControl3.Dock = DockStyle.Fill;
            this.superGridControl3.FilterExprColors.SysFunction = Color.DarkRed;
            this.superGridControl3.Location = new Point(3, 43);
            this.superGridControl3.Name = "superGridControl3";
            this.superGridControl3.PrimaryGrid.AutoGenerateColumns = false;
            this.superGridControl3.PrimaryGrid.Columns.Add(this.gridColumn1);
            this.superGridControl3.PrimaryGrid.Columns.Add(this.gridColumn2);
            this.superGridControl3.PrimaryGrid.Columns.Add(this.gridColumn3);
            this.superGridControl3.PrimaryGrid.Columns.Add(this.gridColumn4);
            backColorBlend3.Colors = new Color[] { Color.FromArgb(240, 240, 240) };
            background3.BackColorBlend = backColorBlend3;
            this.superGridControl3.PrimaryGrid.DefaultVisualStyles.AlternateRowCellStyles.Default.Background = background3;
            this.superGridControl3.PrimaryGrid.InitialActiveRow = RelativeSelection.None;
            this.superGridControl3.PrimaryGrid.MultiSelect = false;
            this.superGridControl3.PrimaryGrid.ReadOnly = true;
            this.superGridControl3.PrimaryGrid.SelectionGranularity = SelectionGranularity.Row;
            this.superGridControl3.PrimaryGrid.ShowRowDirtyMarker = false;
            this.superGridControl3.PrimaryGrid.ShowRowGridIndex = true;
            this.superGridControl3.PrimaryGrid.ShowRowHeaders = false;
            this.superGridControl3.Size = new Size(994, 214);
            this.superGridControl3.TabIndex = 1;
            this.superGridControl3.Text = "superGridControl3";
            this.superGridControl3.MouseClick += new MouseEventHandler(this.SuperGridControl3_MouseClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.DataPropertyName = cF4473ToolsClass.TMPIDFIELD;
            this.gridColumn1.HeaderText = "ID";
            this.gridColumn1.Name = "Column1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.DataPropertyName = "LastName";
            this.gridColumn2.HeaderText = "Last Name";
            this.gridColumn2.Name = "Column2";
            // 
            // gridColumn3
            // 
            this.gridColumn3.DataPropertyName = "FirstName";
            this.gridColumn3.HeaderText = "First Name";
            this.gridColumn3.Name = "Column3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.DataPropertyName = "FormDate";
            this.gridColumn4.HeaderText = "Form Date";
            this.gridColumn4.Name = "Column4";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.tableLayoutPanel2);
            this.panelEx2.DisabledBackColor = Color.Empty;
            this.panelEx2.Dock = DockStyle.Fill;
            this.panelEx2.Location = new Point(3, 3);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(994, 34);
            this.panelEx2.Style.Alignment = StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel2.Controls.Add(this.RefreshBtn, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.DeleteBtn, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.PrintBtn, 3, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(994, 34);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // RefreshBtn
            // 
            this.RefreshBtn.AccessibleRole = AccessibleRole.PushButton;
            this.RefreshBtn.ColorTable = eButtonColor.OrangeWithBackground;
            this.RefreshBtn.Dock = DockStyle.Fill;
            this.RefreshBtn.Location = new Point(3, 3);
            this.RefreshBtn.Name = "RefreshBtn";
            this.RefreshBtn.Size = new Size(94, 28);
            this.RefreshBtn.Style = eDotNetBarStyle.StyleManagerControlled;
            this.RefreshBtn.TabIndex = 0;
            this.RefreshBtn.Text = "Refresh";
            this.RefreshBtn.Click += new EventHandler(this.RefreshBtn_Click);
            // 
            // DeleteBtn
            // 
            this.DeleteBtn.AccessibleRole = AccessibleRole.PushButton;
            this.DeleteBtn.ColorTable = eButtonColor.OrangeWithBackground;
            this.DeleteBtn.Dock = DockStyle.Fill;
            this.DeleteBtn.Location = new Point(103, 3);
            this.DeleteBtn.Name = "DeleteBtn";
            this.DeleteBtn.Size = new Size(174, 28);
            this.DeleteBtn.Style = eDotNetBarStyle.StyleManagerControlled;
            this.DeleteBtn.TabIndex = 1;
            this.DeleteBtn.Text = "Delete";
            this.DeleteBtn.Click += new EventHandler(this.DeleteBtn_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.labelX1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtCatId, 1, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(283, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new Size(602, 28);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Dock = DockStyle.Fill;
            this.labelX1.Location = new Point(3, 3);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(104, 22);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Serial Number:";
            this.labelX1.TextAlignment = StringAlignment.Far;
            // 
            // txtCatId
            // 
            this.txtCatId.Border.Class = "TextBoxBorder";
            this.txtCatId.Border.CornerType = eCornerType.Square;
            this.txtCatId.CharacterCasing = CharacterCasing.Upper;
            this.txtCatId.Dock = DockStyle.Fill;
            this.txtCatId.Location = new Point(113, 3);
            this.txtCatId.Name = "txtCatId";
            this.txtCatId.PreventEnterBeep = true;
            this.txtCatId.Size = new Size(486, 22);
            this.txtCatId.TabIndex = 1;
            this.txtCatId.TextChanged += new EventHandler(this.TxtCatId_TextChanged);
            // 
            // PrintBtn
            // 
            this.PrintBtn.AccessibleRole = AccessibleRole.PushButton;
            this.PrintBtn.ColorTable = eButtonColor.OrangeWithBackground;
            this.PrintBtn.Dock = DockStyle.Fill;
            this.PrintBtn.Location = new Point(891, 3);
            this.PrintBtn.Name = "PrintBtn";
            this.PrintBtn.Size = new Size(100, 28);
            this.PrintBtn.Style = eDotNetBarStyle.StyleManagerControlled;
            this.PrintBtn.TabIndex = 3;
            this.PrintBtn.Text = "Print";
            this.PrintBtn.Click += new EventHandler(this.TempFirearmToF4473);
            // 
            // ManageFirearms
            // 
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "ManageFirearms";
            this.ShowInTaskbar = false;
            this.Tag = "ManageFirearms";
            this.Text = "Manage Firearms";
            this.Load += new EventHandler(this.ManageFirearms_Load);
            this.Shown += new EventHandler(this.ManageFirearms_Shown);
            this.HelpRequested += new HelpEventHandler(this.ManageFirearms_HelpRequested);
            this.panelEx1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
