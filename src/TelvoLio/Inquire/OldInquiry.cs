/*
 * Shows inquiry records in a DevComponents SuperGrid and colors each row from its cell values. The
 * constructor stores the UseDROS, Restored and DYMO flags in the static Variables class, and
 * LoadGrid reads UseDROS and DYMO to choose the query and the extra columns. Load puts up a mask,
 * disables the controls and fills the grid; Shown re-enables the controls, restores saved column
 * settings and closes the mask. Filter buttons, Refresh and the timer reload or refilter, and each
 * arms a one-shot Paint handler so ColorRows runs on the next repaint. A double-click opens a
 * shared detail form for the row, and two save dialogs export visible rows as delimited text or
 * selected rows as an Excel workbook through EPPlus.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.DotNetBar.Validator;
using OfficeOpenXml;
using OfficeOpenXml.Table;
using TelvoLio.WebHelp;
using TelvoLio.Core;
using Singletons;

namespace TelvoLio.Inquire
{
    public partial class OldInquiry : OfficeForm
    {
        #region Variable Declaration

        /// <summary>
        /// One connection helper is shared by LoadGrid, the user-setting reads and writes, and the
        /// default column width applied in Load.
        /// </summary>
        DBConnect dbConnection = new DBConnect(StringTable.ReadInternedString(53955));
        /// <summary>
        /// Backing table for GridDT; LoadGrid replaces it on every load and binds it as the grid's
        /// DataSource.
        /// </summary>
        private DataTable dtbl;
        /// <summary>
        /// Other code sets this through UpdatedNeeded; timer1_Tick reloads and recolors while it is
        /// true and clears it only after both steps succeed.
        /// </summary>
        private bool UpdatedData;
        /// <summary>
        /// One detail form is reused across double-clicks and replaced with a new instance when a
        /// call on the current one throws.
        /// </summary>
        private InquiryDetail _frmDetails = new InquiryDetail();
        /// <summary>
        /// Counts failed double-click openings for the life of the form; the running total is
        /// passed to each desktop alert.
        /// </summary>
        long intErrorCount;
        /// <summary>
        /// Six row backgrounds that ColorRows picks by index; entries 0, 2 and 5 are white and the
        /// others are built in the constructor.
        /// </summary>
        Background[] _columnReadOnlyBackgroundArray;
        /// <summary>
        /// Mask form shown over this form from Load until Shown, and null afterwards.
        /// </summary>
        FMask frmMask;
        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private SuperGridControl superGridControl1;
        private StyleManager styleManager1;
        private ButtonX btnRefresh;
        private ButtonX btnClearFilters;
        private LabelX lblItemCount;
        private PanelEx panelEx1;
        private ButtonX btnExport;
        private SaveFileDialog saveFileDialog1;
        private Highlighter highlighter1;
        private RadioButton rbFilter1;
        private RadioButton rbFilter2;
        private RadioButton rbAll;
        private LabelX labelX2;
        private SwitchButton switchButton1;
        private LabelX labelX3;
        private RadioButton rbFilter3;
        private System.Windows.Forms.Timer timer1;
        private ButtonX btnExpand;
        private RadioButton rbFilter4;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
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
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private GridColumn gridColumn27;
        private GridColumn gridColumn28;
        private GridColumn gridColumn29;
        private GridColumn gridColumn30;
        private GridColumn gridColumn31;
        private GridColumn gridColumn32;
        private GridColumn gridColumn33;
        private GridColumn gridColumn34;
        private GridColumn gridColumn35;
        private System.Windows.Forms.Button button1;
        private SuperTooltip superTooltip1;
        private ButtonX btnExportExcel;
        private SaveFileDialog saveFileDialog2;
        #endregion

        #region Public Objects

        /// <summary>
        /// The three arguments go into static Variables before InitializeComponent, so LoadGrid
        /// sees them when Load runs; because the fields are static, a later instance created with
        /// other arguments changes them for every reader.
        /// </summary>
        public OldInquiry(bool UseDROS,
                        string Restored,
                        bool DYMO)
        {
            // Each non-white entry takes red, green and blue from three ResourceReader integers;
            // Color.FromArgb throws if any of them is outside 0-255, which would fail
            // construction.
            _columnReadOnlyBackgroundArray = new Background[6]{
                new Background(Color.White),
                new Background(Color.FromArgb(ResourceReader.ReadInt32(38780), ResourceReader.ReadInt32(38784), ResourceReader.ReadInt32(38788))),
                new Background(Color.White),
                new Background(Color.FromArgb(ResourceReader.ReadInt32(38800), ResourceReader.ReadInt32(38804), ResourceReader.ReadInt32(38808))),
                new Background(Color.FromArgb(ResourceReader.ReadInt32(38816), ResourceReader.ReadInt32(38820), ResourceReader.ReadInt32(38824))),
                new Background(Color.White)
            };

            Variables.UseDROS = UseDROS;
            Variables.Restored = Restored;
            Variables.DYMO = DYMO;
            InitializeComponent();
        }

        /// <summary>
        /// Plain accessor over dtbl; assigning it does not rebind the grid by itself, because only
        /// LoadGrid copies it into DataSource.
        /// </summary>
        public DataTable GridDT
        {
            get
            {
                return this.dtbl;
            }
            set
            {
                this.dtbl = value;
            }
        }

        /// <summary>
        /// Setting this to true schedules one reload on the next timer tick, unless
        /// Variables.ActiveScreen matches the value that the tick skips.
        /// </summary>
        public bool UpdatedNeeded
        {
            get { return UpdatedData; }
            set { UpdatedData = value; }
        }

        /// <summary>
        /// Exposes the reused detail form so other code can share it or replace it.
        /// </summary>
        public InquiryDetail _DetailForm
        {
            get { return _frmDetails; }
            set { _frmDetails = value; }
        }
        #endregion

        #region EventHandlers

        /// <summary>
        /// The Paint handler is armed before LoadGrid so the first repaint after binding colors the
        /// rows.
        /// </summary>
        private void OldInquiry_Load(object sender, EventArgs e)
        {
            superGridControl1.Paint += new PaintEventHandler(superGridControl1_Paint);
            frmMask = new FMask(this);
            frmMask.Show(this);
            // Sets Enabled on every top-level control from one resource flag; OldInquiry_Shown
            // sets them again from another flag, so the two handlers bracket the loading period.
            foreach (Control c in this.Controls)
            {
                c.Enabled = ResourceReader.ReadInt32(37196) != 0;
            }

            LoadGrid();

            // This runs after LoadGrid, so columns that LoadGrid adds also get the default width
            // and lose any filter; designer widths are overridden.
            foreach (GridColumn column in superGridControl1.PrimaryGrid.Columns)
            {
                column.Width = dbConnection.DefaultColumnWidth;
                column.FilterExpr = null;
            }
            // The timer starts only after the grid has its first data, so polling never runs
            // against an unbound grid.
            timer1.Start();
        }

        private void OldInquiry_Shown(object sender, EventArgs e)
        {
            foreach (Control c in this.Controls)
            {
                c.Enabled = ResourceReader.ReadInt32(37284) != 0;
            }

            // A column's visibility comes from the user's stored setting, with a resource flag as
            // the default when nothing is stored.
            superGridControl1.PrimaryGrid.Columns[ResourceReader.ReadInt32(37288)].Visible = Convert.ToBoolean(dbConnection.GetUserSetting(Variables.LoginName, StringTable.ReadInternedString(118175), StringTable.ReadInternedString(118196), ResourceReader.ReadInt32(37292) != 0));
            // Any failure while reading or converting the stored value is swallowed, and the
            // switch keeps its designer value; if the value does change,
            // switchButton1_ValueChanged can run and write it straight back.
            try
            {
                switchButton1.Value = Convert.ToBoolean(dbConnection.GetUserSetting(Variables.LoginName, StringTable.ReadInternedString(118175), "", ResourceReader.ReadInt32(37296) != 0));
            }
            catch
            {
            }
            // The mask closes only after the controls are re-enabled and the settings applied; it
            // is nulled so no later code uses a closed form.
            frmMask.Close();
            frmMask = null;
        }

        /// <summary>
        /// Looks for an already open help window by its caption and reuses it; if none is found,
        /// the HelpForm constructed on the first line is shown instead.
        /// </summary>
        private void OldInquiry_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpForm helpForm = new HelpForm();
            foreach (Form form in Application.OpenForms)
            {
                if (form.Text == "TelvoLio Help")
                {
                    helpForm = form as HelpForm;
                    break;
                }
            }
            helpForm.ShowHelpTopic(StringTable.ReadInternedString(118207));
            helpForm.Refresh();
            // The window state is cast from a resource integer to FormWindowState.
            helpForm.WindowState = (FormWindowState)ResourceReader.ReadInt32(37300);
            helpForm.Show();
            helpForm.Focus();
            helpForm.Activate();
        }

        /// <summary>
        /// The default name is a month abbreviation, a two-digit day and the 24-hour time with no
        /// separators, followed by a string-table suffix; the file is written only in
        /// saveFileDialog1_FileOk, which runs when the user confirms the dialog.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = DateTime.Now.ToString("MMMdd_HHmmss") + StringTable.ReadInternedString(118337);
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            saveFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Same naming as the text export with a different suffix; the workbook is written in
        /// saveFileDialog2_FileOk.
        /// </summary>
        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            saveFileDialog2.FileName = DateTime.Now.ToString("MMMdd_HHmmss") + StringTable.ReadInternedString(118378);
            saveFileDialog2.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            saveFileDialog2.ShowDialog();
        }

        /// <summary>
        /// Clears only the panel-level filter, so per-column filters set by the radio buttons
        /// remain; if the assignment changes rbAll's state, rbAll_CheckedChanged runs and clears
        /// the column filters too.
        /// </summary>
        private void btnClearFilters_Click(object sender, EventArgs e)
        {
            superGridControl1.PrimaryGrid.FilterExpr = null;
            rbAll.Checked = ResourceReader.ReadInt32(37312) != 0;
        }

        /// <summary>
        /// Clears every column filter directly, then applies the same rbAll assignment as
        /// btnClearFilters_Click.
        /// </summary>
        private void btnClearColumnFilters_Click(object sender, EventArgs e)
        {
            foreach (GridColumn column in superGridControl1.PrimaryGrid.Columns)
            {
                column.FilterExpr = null;
            }
            rbAll.Checked = ResourceReader.ReadInt32(37316) != 0;
        }

        /// <summary>
        /// The Tag works as a two-state toggle between two string-table values; any other Tag,
        /// including null (which Convert.ToString turns into an empty string), takes the collapse
        /// path and stores the first value.
        /// </summary>
        private void btnExpand_Click(object sender, EventArgs e)
        {
            if (Convert.ToString(btnExpand.Tag) == StringTable.ReadInternedString(104599))
            {
                btnExpand.Image = TelvoLio.Utility.Properties.Resources.Collapse;
                superGridControl1.PrimaryGrid.ExpandAll();
                btnExpand.Tag = StringTable.ReadInternedString(104612);
                return;
            }
            btnExpand.Image = TelvoLio.Utility.Properties.Resources.Expand;
            superGridControl1.PrimaryGrid.CollapseAll();
            btnExpand.Tag = StringTable.ReadInternedString(104599);
        }

        /// <summary>
        /// Each toggle saves the switch value as text under the same setting name that
        /// OldInquiry_Shown reads back when the form opens.
        /// </summary>
        private void switchButton1_ValueChanged(object sender, EventArgs e)
        {
            superGridControl1.PrimaryGrid.Columns[ResourceReader.ReadInt32(37320)].Visible = Convert.ToBoolean(switchButton1.Value);
            dbConnection.UpdateUserSetting(Variables.LoginName, StringTable.ReadInternedString(118175), switchButton1.Value.ToString());
        }

        /// <summary>
        /// Writes one header line of visible column headers, then one line per non-deleted row with
        /// its visible cell values, each followed by a separator; a resource-read number of
        /// trailing characters is then cut from every line to drop the last separator.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            // The using block disposes the writer, which flushes and closes the file even if a row
            // throws partway through.
            using (StreamWriter writer = new StreamWriter(saveFileDialog1.FileName))
            {
                GridPanel panel = superGridControl1.PrimaryGrid;
                string strHeader = "";
                foreach (GridColumn column in panel.Columns)
                {
                    if (column.Visible)
                    {
                        strHeader = string.Concat(strHeader, column.HeaderText, StringTable.ReadInternedString(104596));
                    }
                }
                strHeader = strHeader.Substring(0, strHeader.Length - ResourceReader.ReadInt32(37328));
                writer.WriteLine(strHeader);

                // Deleted rows are skipped, matching the rows that PrintColumnCount and ColorRows
                // count.
                foreach (GridRow row in panel.Rows)
                {
                    string strLine = "";
                    if (!row.IsDeleted)
                    {
                        foreach (GridCell cell in row.Cells)
                        {
                            if (cell.Visible)
                            {
                                strLine = string.Concat(strLine, Convert.ToString(cell.Value), StringTable.ReadInternedString(104596));
                            }
                        }
                        strLine = strLine.Substring(0, strLine.Length - ResourceReader.ReadInt32(37336));
                        writer.WriteLine(strLine);
                    }
                }
            }
        }

        /// <summary>
        /// The export holds only the selected grid rows, in the order GetSelectedRows returns them,
        /// as underlying DataRow values rather than displayed text. Each grid row is matched to its
        /// source row through a Select filter built from a string-table prefix and the row's
        /// formatted key cell, and the first match is imported.
        /// </summary>
        private void saveFileDialog2_FileOk(object sender, CancelEventArgs e)
        {
            // This cast relies on DataSource being the DataTable that LoadGrid assigned through
            // GridDT.
            DataTable dtSource = (DataTable)superGridControl1.PrimaryGrid.DataSource;
            // Clone copies only the schema, so dtExport starts empty but has the same columns as
            // the source.
            DataTable dtExport = dtSource.Clone();
            foreach (GridRow row in superGridControl1.PrimaryGrid.GetSelectedRows())
            {
                GridCell cell = row[StringTable.ReadInternedString(38020)];
                string strFilter = string.Concat(StringTable.ReadInternedString(67415), Convert.ToString(cell.FormattedValue));
                DataRow[] dr = dtSource.Select(strFilter);
                dtExport.ImportRow(dr[0]);
            }
            // ImportRow keeps each source row's state; AcceptChanges marks all rows unchanged
            // before they are written.
            dtExport.AcceptChanges();

            FileInfo newFile = new FileInfo(saveFileDialog2.FileName);
            // An existing file is deleted because EPPlus opens an existing file instead of
            // starting a new workbook; if the first delete fails, a message is shown and the
            // delete is tried once more, and a second failure propagates.
            if (File.Exists(saveFileDialog2.FileName))
            {
                try
                {
                    File.Delete(saveFileDialog2.FileName);
                }
                catch
                {
                    MessageBox.Show(string.Concat(StringTable.ReadInternedString(67426), saveFileDialog2.FileName));
                    File.Delete(saveFileDialog2.FileName);
                }
            }

            using (ExcelPackage package = new ExcelPackage(newFile))
            {
                // The package starts empty after the delete, so the error from removing a sheet
                // that is not there is ignored.
                try
                {
                    package.Workbook.Worksheets.Delete(StringTable.ReadInternedString(67598));
                }
                catch
                {
                }
                ExcelWorksheet worksheet = package.Workbook.Worksheets.Add(StringTable.ReadInternedString(67598));
                // The true argument writes the DataTable column names as the first row; the table
                // style is cast from a resource integer.
                worksheet.Cells.LoadFromDataTable(dtExport, true, (TableStyles)ResourceReader.ReadInt32(37348));
                // EPPlus column numbers are 1-based; both resource-indexed columns get the same
                // number format string.
                worksheet.Column(ResourceReader.ReadInt32(37352)).Style.Numberformat.Format = StringTable.ReadInternedString(118424);
                worksheet.Column(ResourceReader.ReadInt32(37356)).Style.Numberformat.Format = StringTable.ReadInternedString(118424);
                package.Save();
            }
        }

        /// <summary>
        /// The Paint handler is armed before reloading so the newly bound rows are colored on the
        /// next repaint.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            superGridControl1.Paint += new PaintEventHandler(superGridControl1_Paint);
            LoadGrid();
        }

        /// <summary>
        /// Recounts the visible rows after each filter pass so the item label follows the current
        /// filters.
        /// </summary>
        private void superGridControl1_DataFilteringComplete(object sender, GridDataFilteringCompleteEventArgs e)
        {
            PrintColumnCount();
        }

        /// <summary>
        /// Reads the customer ID from a resource-indexed cell of the active row; with no active row
        /// or a non-numeric value, the outer catch counts the error and shows an alert.
        /// </summary>
        private void superGridControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                GridPanel panel = superGridControl1.PrimaryGrid;
                int intCustomerID = Convert.ToInt32(panel.GetCell(panel.ActiveRow.Index, ResourceReader.ReadInt32(37360)).Value);
                // If loading into the existing detail form throws, a fresh form is created and
                // loaded instead.
                try
                {
                    _DetailForm.LoadCustomer(intCustomerID);
                }
                catch
                {
                    _DetailForm = new InquiryDetail();
                    _DetailForm.LoadCustomer(intCustomerID);
                }
                // If showing the form throws, for example because a user closed and disposed it, a
                // fresh form is created, loaded and shown.
                try
                {
                    _DetailForm.Show();
                    _DetailForm.BringToFront();
                }
                catch
                {
                    _DetailForm = new InquiryDetail();
                    _DetailForm.LoadCustomer(intCustomerID);
                    _DetailForm.Show();
                    _DetailForm.BringToFront();
                }
                // Activate runs on whichever form survived the two recovery paths.
                _DetailForm.Activate();
            }
            catch
            {
                intErrorCount += 1;
                Alert.CreateDesktopAlert(StringTable.ReadInternedString(118453), intErrorCount, ResourceReader.ReadInt32(37368), ResourceReader.ReadInt32(37372), (eDesktopAlertColor)ResourceReader.ReadInt32(37376), (eAlertPosition)ResourceReader.ReadInt32(37380)).Show();
            }
        }

        /// <summary>
        /// The handler unsubscribes itself before coloring, so each += produces one ColorRows call;
        /// arming twice before a paint colors on two successive paints.
        /// </summary>
        private void superGridControl1_Paint(object sender, PaintEventArgs e)
        {
            superGridControl1.Paint -= new PaintEventHandler(superGridControl1_Paint);
            ColorRows();
        }

        /// <summary>
        /// Applies a numeric comparison only when the first sort column has the property name read
        /// from the string table, so "9" sorts before "10" instead of after it as text. If either
        /// value is empty or fails to convert, the event is left untouched and the grid uses its
        /// default comparison; setting Cancel together with Result makes the grid use this result.
        /// </summary>
        private void superGridControl1_CompareElements(object sender, GridCompareElementsEventArgs e)
        {
            if (e.GridPanel.SortColumns[0].DataPropertyName == StringTable.ReadInternedString(101421))
            {
                GridCell x = e.ElementA as GridCell;
                GridCell y = e.ElementB as GridCell;
                if (x.FormattedValue == string.Empty || y.FormattedValue == string.Empty)
                {
                    return;
                }

                try
                {
                    int xCompare = Convert.ToInt32(x.FormattedValue);
                    e.Result = xCompare.CompareTo(Convert.ToInt32(y.FormattedValue));
                    e.Cancel = true;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Removes every column filter and arms the Paint handler so the rows shown afterwards are
        /// recolored.
        /// </summary>
        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            superGridControl1.Paint += new PaintEventHandler(superGridControl1_Paint);
            foreach (GridColumn column in superGridControl1.PrimaryGrid.Columns)
            {
                column.FilterExpr = null;
            }
        }

        /// <summary>
        /// Changes the filters of only the two columns matched by name, leaving other column
        /// filters in place; filters 1, 2 and 4 share the second column's expression and differ in
        /// the first.
        /// </summary>
        private void rbFilter1_CheckedChanged(object sender, EventArgs e)
        {
            superGridControl1.Paint += new PaintEventHandler(superGridControl1_Paint);
            foreach (GridColumn column in superGridControl1.PrimaryGrid.Columns)
            {
                if (column.Name == StringTable.ReadInternedString(101553))
                {
                    column.FilterExpr = StringTable.ReadInternedString(123953);
                }
                if (column.Name == StringTable.ReadInternedString(101776))
                {
                    column.FilterExpr = StringTable.ReadInternedString(124002);
                }
            }
        }

        private void rbFilter2_CheckedChanged(object sender, EventArgs e)
        {
            superGridControl1.Paint += new PaintEventHandler(superGridControl1_Paint);
            foreach (GridColumn column in superGridControl1.PrimaryGrid.Columns)
            {
                if (column.Name == StringTable.ReadInternedString(101553))
                {
                    column.FilterExpr = StringTable.ReadInternedString(124029);
                }
                if (column.Name == StringTable.ReadInternedString(101776))
                {
                    column.FilterExpr = StringTable.ReadInternedString(124002);
                }
            }
        }

        /// <summary>
        /// Unlike the other filters, this one clears the first matched column's filter and gives
        /// the second column a different expression.
        /// </summary>
        private void rbFilter3_CheckedChanged(object sender, EventArgs e)
        {
            superGridControl1.Paint += new PaintEventHandler(superGridControl1_Paint);
            foreach (GridColumn column in superGridControl1.PrimaryGrid.Columns)
            {
                if (column.Name == StringTable.ReadInternedString(101553))
                {
                    column.FilterExpr = null;
                }
                if (column.Name == StringTable.ReadInternedString(101776))
                {
                    column.FilterExpr = StringTable.ReadInternedString(124080);
                }
            }
        }

        /// <summary>
        /// Same pattern as rbFilter1 and rbFilter2, with its own expression for the first matched
        /// column.
        /// </summary>
        private void rbFilter4_CheckedChanged(object sender, EventArgs e)
        {
            superGridControl1.Paint += new PaintEventHandler(superGridControl1_Paint);
            foreach (GridColumn column in superGridControl1.PrimaryGrid.Columns)
            {
                if (column.Name == StringTable.ReadInternedString(101553))
                {
                    column.FilterExpr = StringTable.ReadInternedString(124105);
                }
                if (column.Name == StringTable.ReadInternedString(101776))
                {
                    column.FilterExpr = StringTable.ReadInternedString(124002);
                }
            }
        }

        /// <summary>
        /// Does nothing while Variables.ActiveScreen equals the string-table value, so reloads wait
        /// until that screen is no longer active.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (Variables.ActiveScreen == StringTable.ReadInternedString(104511))
            {
                return;
            }

            // This path calls ColorRows directly instead of arming Paint. If LoadGrid or ColorRows
            // throws, the exception is swallowed and UpdatedData stays true, so the reload is
            // retried on the next tick.
            try
            {
                if (UpdatedData)
                {
                    LoadGrid();
                    ColorRows();
                    UpdatedData = false;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Private Routines

        /// <summary>
        /// UseDROS is checked first, so it wins when both flags are set. Both flagged branches add
        /// the same two named columns with the same query, differing only in the second header text
        /// and in resource-read widths, visibility and GetData arguments. The default branch adds
        /// no columns and uses its own query.
        /// </summary>
        private void LoadGrid()
        {
            if (Variables.UseDROS)
            {
                GridColumn column1 = new GridColumn();
                column1.ReadOnly = ResourceReader.ReadInt32(37200) != 0;
                column1.Width = ResourceReader.ReadInt32(37204);
                column1.Name = StringTable.ReadInternedString(115893);
                column1.HeaderText = StringTable.ReadInternedString(115902);
                column1.DataPropertyName = StringTable.ReadInternedString(115893);
                column1.Visible = ResourceReader.ReadInt32(37208) != 0;
                // The lookup by name returns null when the column is absent, so repeated loads
                // never add the same column twice.
                if (superGridControl1.PrimaryGrid.Columns[column1.Name] == null)
                    superGridControl1.PrimaryGrid.Columns.Add(column1);

                GridColumn column2 = new GridColumn();
                column2.ReadOnly = ResourceReader.ReadInt32(37212) != 0;
                column2.Width = ResourceReader.ReadInt32(37216);
                column2.Name = StringTable.ReadInternedString(115915);
                column2.HeaderText = StringTable.ReadInternedString(115924);
                column2.DataPropertyName = StringTable.ReadInternedString(115915);
                column2.Visible = ResourceReader.ReadInt32(37220) != 0;
                if (superGridControl1.PrimaryGrid.Columns[column2.Name] == null)
                    superGridControl1.PrimaryGrid.Columns.Add(column2);

                string strQuery = StringTable.ReadInternedString(116552);
                // Rebinding replaces the previous table; the grid rebuilds its rows from the new
                // one, which is why callers arm ColorRows afterward.
                GridDT = dbConnection.GetData(strQuery, ResourceReader.ReadInt32(37224), ResourceReader.ReadInt32(37228), "", "", "", ResourceReader.ReadInt32(37232) != 0);
                superGridControl1.PrimaryGrid.DataSource = GridDT;
                return;
            }

            if (Variables.DYMO)
            {
                GridColumn column1 = new GridColumn();
                column1.ReadOnly = ResourceReader.ReadInt32(37236) != 0;
                column1.Width = ResourceReader.ReadInt32(37240);
                column1.Name = StringTable.ReadInternedString(115893);
                column1.HeaderText = StringTable.ReadInternedString(115902);
                column1.DataPropertyName = StringTable.ReadInternedString(115893);
                column1.Visible = ResourceReader.ReadInt32(37244) != 0;
                if (superGridControl1.PrimaryGrid.Columns[column1.Name] == null)
                    superGridControl1.PrimaryGrid.Columns.Add(column1);

                GridColumn column2 = new GridColumn();
                column2.ReadOnly = ResourceReader.ReadInt32(37248) != 0;
                column2.Width = ResourceReader.ReadInt32(37252);
                column2.Name = StringTable.ReadInternedString(115915);
                column2.HeaderText = StringTable.ReadInternedString(116677);
                column2.DataPropertyName = StringTable.ReadInternedString(115915);
                column2.Visible = ResourceReader.ReadInt32(37256) != 0;
                if (superGridControl1.PrimaryGrid.Columns[column2.Name] == null)
                    superGridControl1.PrimaryGrid.Columns.Add(column2);

                string strQuery = StringTable.ReadInternedString(116552);
                GridDT = dbConnection.GetData(strQuery, ResourceReader.ReadInt32(37260), ResourceReader.ReadInt32(37264), "", "", "", ResourceReader.ReadInt32(37268) != 0);
                superGridControl1.PrimaryGrid.DataSource = GridDT;
                return;
            }

            // Neither flag is set, so only the default query runs and no extra columns are added.
            string strDefaultQuery = StringTable.ReadInternedString(117292);
            GridDT = dbConnection.GetData(strDefaultQuery, ResourceReader.ReadInt32(37272), ResourceReader.ReadInt32(37276), "", "", "", ResourceReader.ReadInt32(37280) != 0);
            superGridControl1.PrimaryGrid.DataSource = GridDT;
        }

        /// <summary>
        /// Acts only on components whose type name contains a string-table fragment and returns
        /// quietly at the first missing step. It reads a property by reflection with resource-read
        /// binding flags, and when the value is a SqlCommand array it gives every command the
        /// timeout in seconds.
        /// </summary>
        private void SetCommandTimeout(Component component, int timeout)
        {
            if (!component.GetType().Name.Contains(StringTable.ReadInternedString(118548)))
            {
                return;
            }

            PropertyInfo piCommands = component.GetType().GetProperty(StringTable.ReadInternedString(118573), (BindingFlags)ResourceReader.ReadInt32(37384));
            if (piCommands == null)
            {
                return;
            }

            SqlCommand[] commands = piCommands.GetValue(component, null) as SqlCommand[];

            if (commands == null)
            {
                return;
            }

            foreach (SqlCommand command in commands)
            {
                command.CommandTimeout = timeout;
            }
        }

        /// <summary>
        /// Counts non-deleted rows into the item label; if anything throws, the label keeps its
        /// previous text.
        /// </summary>
        private void PrintColumnCount()
        {
            GridPanel panel = superGridControl1.PrimaryGrid;
            try
            {
                int intTotalRows = 0;
                foreach (GridRow Row in panel.Rows)
                {
                    if (!(Row.IsDeleted))
                    {
                        intTotalRows += 1;
                    }
                }

                lblItemCount.Text = "Number of Items: " + intTotalRows.ToString();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rules run in order for each row and every match overwrites the background of all the
        /// row's cells, so the last matching rule decides the color. Only the fourth rule sets text
        /// color, to red. The render is invalidated first so the new styles are painted. The cell
        /// indices and background indices come from resource integers.
        /// </summary>
        private void ColorRows()
        {
            superGridControl1.PrimaryGrid.InvalidateRender();
            try
            {
                GridPanel panel = superGridControl1.PrimaryGrid;
                int intTotalRows = 0;
                foreach (GridRow row in panel.Rows)
                {
                    if (!row.IsDeleted)
                    {
                        if (Convert.ToString(row.Cells[ResourceReader.ReadInt32(37416)].Value) == StringTable.ReadInternedString(119634))
                        {
                            for (int i = 0; i < panel.Columns.Count; i++)
                            {
                                row.Cells[i].CellStyles.Default.Background = _columnReadOnlyBackgroundArray[ResourceReader.ReadInt32(37424)];
                            }
                        }

                        // The second and third rules test opposite conditions, an empty cell
                        // versus a non-empty one, and both skip rows whose checked cell holds the
                        // first rule's string.
                        if (string.IsNullOrEmpty(Convert.ToString(row.Cells[ResourceReader.ReadInt32(37432)].Value)))
                        {
                            if (Convert.ToString(row.Cells[ResourceReader.ReadInt32(37436)].Value) != StringTable.ReadInternedString(119634))
                            {
                                for (int i = 0; i < panel.Columns.Count; i++)
                                {
                                    row.Cells[i].CellStyles.Default.Background = _columnReadOnlyBackgroundArray[ResourceReader.ReadInt32(37444)];
                                }
                            }
                        }

                        if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[ResourceReader.ReadInt32(37452)].Value)))
                        {
                            if (Convert.ToString(row.Cells[ResourceReader.ReadInt32(37456)].Value) != StringTable.ReadInternedString(119634))
                            {
                                for (int i = 0; i < panel.Columns.Count; i++)
                                {
                                    row.Cells[i].CellStyles.Default.Background = _columnReadOnlyBackgroundArray[ResourceReader.ReadInt32(37464)];
                                }
                            }
                        }

                        if (Convert.ToString(row.Cells[ResourceReader.ReadInt32(37472)].Value) == StringTable.ReadInternedString(47732))
                        {
                            if (Convert.ToString(row.Cells[ResourceReader.ReadInt32(37476)].Value) != StringTable.ReadInternedString(119634))
                            {
                                for (int i = 0; i < panel.Columns.Count; i++)
                                {
                                    row.Cells[i].CellStyles.Default.Background = _columnReadOnlyBackgroundArray[ResourceReader.ReadInt32(37484)];
                                    row.Cells[i].CellStyles.Default.TextColor = Color.Red;
                                }
                            }
                        }

                        // Non-deleted rows are counted in the same pass, so the label matches what
                        // PrintColumnCount would show.
                        intTotalRows += 1;
                    }
                }

                lblItemCount.Text = "Number of Items: " + intTotalRows.ToString();
                btnExport.Enabled = ResourceReader.ReadInt32(37496) != 0;
            }
            catch
            {
                // On any failure the label shows a string-table message, and the export button's
                // state comes from a different resource flag than on success.
                lblItemCount.Text = StringTable.ReadInternedString(106424);
                btnExport.Enabled = ResourceReader.ReadInt32(37500) != 0;
            }
        }

        /// <summary>
        /// Standard designer disposal: the components container is released only on explicit
        /// disposal, then the base form cleans up.
        /// </summary>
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
        #endregion
    }
}
