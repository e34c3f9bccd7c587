/*
 * Shows the rows from "ManInquiryView" in a SuperGrid, tints rows from their flag cells, filters
 * them with radio buttons, exports the visible rows to CSV and opens a detail form on
 * double-click. Loading runs in two stages: Load disables the controls and shows a mask, then
 * Shown re-enables them and closes it. After that, a timer reloads the grid whenever UpdateNeeded
 * has been set through UpdatedNeeded. Row colors are painted by a one-shot Paint handler, which
 * each filter change re-attaches so the next repaint recolors the rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataAccess;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace TelvoLio.ManInquire
{

    public partial class ManInquiry : OfficeForm
    {
        #region Class Def'n & Constructor

        /// <summary>
        /// Incremented before each failure alert and passed to DesktopAlertMessage, so each alert
        /// gets a distinct value.
        /// </summary>
        private long CallBackCount;
        private SqlDataAccess ourFFLFunctions = new SqlDataAccess();
        /// <summary>
        /// Backing field for GridDT; replaced with a new table on each reload.
        /// </summary>
        private DataTable DataGridDataTable;
        /// <summary>
        /// Raised from outside through UpdatedNeeded; only _Timer_Tick clears it, and only after a
        /// successful reload and recolor.
        /// </summary>
        private bool UpdateNeeded;
        /// <summary>
        /// One detail form is reused for every double-click; it is swapped for a new instance when
        /// loading or showing the old one throws.
        /// </summary>
        private ManInquiryDetail DetailFormRef = new ManInquiryDetail();

        /// <summary>
        /// _ColorRows reads entries 1 to 4 by index, so reordering this array changes which rule
        /// gets which color.
        /// </summary>
        private readonly Background[] ColumnColorLookup = new[] {
            new Background(Color.BlanchedAlmond),
            new Background(Color.FromArgb(251, 233, 255)), new Background(Color.LightCyan),
            new Background(Color.FromArgb(203, 254, 203)), new Background(Color.FromArgb(225, 225, 225)),
            new Background(Color.Ivory)};

        /// <summary>
        /// Exists only between Load and Shown; Shown closes it and sets it to null.
        /// </summary>
        private FMask loadingMask;
        #endregion

        #region Accessors Etc

        public DataTable GridDT
        {
            get { return DataGridDataTable; }
            set { DataGridDataTable = value; }
        }

        public bool UpdatedNeeded
        {
            get { return UpdateNeeded; }
            set { UpdateNeeded = value; }
        }

        public ManInquiryDetail _DetailForm
        {
            get { return DetailFormRef; }
            set { DetailFormRef = value; }
        }
        #endregion 

        /// <summary>
        /// Both arguments go into the static AppSettings rather than onto this form, so anything
        /// else reading AppSettings sees them; they are set before InitializeComponent runs.
        /// </summary>
        public ManInquiry(bool UseDROS, string Restored)
        {
            AppSettings.UseDROS = UseDROS;
            AppSettings.Restored = Restored;
            InitializeComponent();
        }

        #region This GUI's OnLoad Event

        /// <summary>
        /// Subscribing to Paint here makes the first paint of the grid color the rows once the data
        /// is bound.
        /// </summary>
        private void ManInquiry_Load(object sender, EventArgs e)
        {
            gridManInq.Paint += gridManInq_Paint;
            loadingMask = new FMask(this);
            loadingMask.Show(this);

            foreach (Control _Ctrl in Controls)
            {
                _Ctrl.Enabled = false;
            }

            //Load records into grid
            showManInquiryDataGrid();

            // Column filters start cleared, and each column's filter popup may list up to
            // ReadCount() items.
            foreach (GridColumn theGridColumn in gridManInq.PrimaryGrid.Columns)
            {
                theGridColumn.FilterPopupMaxItems = ourFFLFunctions.ReadCount();
                theGridColumn.FilterExpr = null;
            }

            // The timer starts only after the first load, so a tick never races the initial
            // binding.
            timer.Start();
        }

        /// <summary>
        /// Re-enables the same top-level controls that Load disabled.
        /// </summary>
        private void ManInquiry_Shown(object sender, EventArgs e)
        {
            foreach (Control _Ctrl in Controls)
            {
                _Ctrl.Enabled = true;
            }
            loadingMask.Close();
            loadingMask = null;
        }

        private void ManInquiry_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            new HelpViewer(this).Show();
        }

        #endregion

        #region Create & Populate the Grid

        /// <summary>
        /// The whole result is fetched and rebound as a new table; the timer then calls _ColorRows
        /// to color the new rows.
        /// </summary>
        private void showManInquiryDataGrid()
        {
            string query = "ManInquiryView";
            GridDT = ourFFLFunctions.FillPagedTable(query, 0, 0, "", "", false);
            gridManInq.PrimaryGrid.DataSource = GridDT;
        }

        /// <summary>
        /// Skipped while AppSettings.Status is "Busy". If the reload throws, the exception is
        /// swallowed before UpdateNeeded is reset, so the next tick tries again.
        /// </summary>
        private void _Timer_Tick(object sender, EventArgs e)
        {
            if (AppSettings.Status == "Busy")
                return;
            try
            {
                if (UpdateNeeded)
                {
                    showManInquiryDataGrid();
                    _ColorRows();
                    UpdateNeeded = false;
                }
            }
            catch
            {
            }
        }

        private void gridManInq_DataFilteringComplete(object sender, GridDataFilteringCompleteEventArgs e)
        {
            _DoCounts();
        }

        /// <summary>
        /// Counts rows not marked deleted, the same rule _ColorRows uses; for 10 rows with 2
        /// deleted the label reads "Total Inquiries: 8".
        /// </summary>
        private void _DoCounts()
        {
            GridPanel panel = gridManInq.PrimaryGrid;
            int Filtered = 0;
            foreach (GridRow row in panel.Rows)
            {
                if (!row.IsDeleted)
                {
                    Filtered += 1;
                }
            }
            lblCount.Text = "Total Inquiries: " + Filtered.ToString();
        }

        /// <summary>
        /// Unsubscribes before coloring so rows are recolored once per subscription rather than on
        /// every repaint.
        /// </summary>
        private void gridManInq_Paint(object sender, PaintEventArgs e)
        {
            gridManInq.Paint -= gridManInq_Paint;
            _ColorRows();
        }

        /// <summary>
        /// The rules run in order and each overwrites the whole row's background, so the last
        /// matching rule wins. A row with cells 1 and 7 both true ends with entry 4 and DarkRed
        /// text. If any conversion throws, the pass stops and the catch reports the failure.
        /// </summary>
        private void _ColorRows()
        {
            gridManInq.PrimaryGrid.ClearSelectedRows();
            try
            {
                GridPanel panel = gridManInq.PrimaryGrid;
                int shown = 0;
                foreach (GridRow row in panel.Rows)
                {
                    if (!row.IsDeleted)
                    {
                        // Cell 1 true gives entry 1.
                        if (Convert.ToBoolean(row.Cells[1].Value))
                        {
                            int col = 0;
                            while (col < panel.Columns.Count)
                            {
                                row.Cells[col].CellStyles.Default.Background = ColumnColorLookup[1];
                                col += 1;
                            }
                        }
                        // Entry 2 only when cells 2, 3 and 4 are all false.
                        if (!Convert.ToBoolean(row.Cells[2].Value))
                        {
                            if (!Convert.ToBoolean(row.Cells[3].Value))
                            {
                                if (!Convert.ToBoolean(row.Cells[4].Value))
                                {
                                    for (int col = 0; col < panel.Columns.Count; col += 1)
                                    {
                                        row.Cells[col].CellStyles.Default.Background = ColumnColorLookup[2];
                                    }
                                }
                            }
                        }
                        // Entry 3 when cell 5 is true and cell 6 is false.
                        if (Convert.ToBoolean(row.Cells[5].Value))
                        {
                            if (!Convert.ToBoolean(row.Cells[6].Value))
                            {
                                int col = 0;
                                while (col < panel.Columns.Count)
                                {
                                    row.Cells[col].CellStyles.Default.Background = ColumnColorLookup[3];
                                    col += 1;
                                }
                            }
                        }
                        // Cell 7 true also changes the text color, which none of the other rules
                        // reset.
                        if (Convert.ToBoolean(row.Cells[7].Value))
                        {
                            int col = 0;
                            while (col < panel.Columns.Count)
                            {
                                row.Cells[col].CellStyles.Default.Background = ColumnColorLookup[4];
                                row.Cells[col].CellStyles.Default.TextColor = Color.DarkRed;
                                col += 1;
                            }
                        }
                        shown += 1;
                    }
                }
                // The count and the save button are set only when every row was processed; a
                // failure disables saving.
                lblCount.Text = "Total Inquiries: " + shown.ToString();
                btnSaveTextFile.Enabled = true;
            }
            catch
            {
                lblCount.Text = "Unable to count inquiries.";
                btnSaveTextFile.Enabled = false;
            }
        }

        #endregion

        #region Filters

        /// <summary>
        /// Clears the panel-wide filter. Checking Rdb1 also runs Rdb1_CheckedChanged when it was
        /// not already checked, which clears the column filters.
        /// </summary>
        private void btnClearFilter_Click(object sender, EventArgs e)
        {
            gridManInq.PrimaryGrid.FilterExpr = null;
            Rdb1.Checked = true;
        }

        /// <summary>
        /// Clears the per-column filters, unlike btnClearFilter_Click, which clears the panel's
        /// filter.
        /// </summary>
        private void btnResetFilters_Click(object sender, EventArgs e)
        {
            foreach (GridColumn Col in gridManInq.PrimaryGrid.Columns)
            {
                Col.FilterExpr = null;
            }
            Rdb1.Checked = true;
        }

        private void Rdb1_CheckedChanged(object sender, EventArgs e)
        {
            gridManInq.Paint += gridManInq_Paint;
            foreach (GridColumn Col in gridManInq.PrimaryGrid.Columns)
            {
                Col.FilterExpr = null;
            }
        }

        /// <summary>
        /// Sets a value for every column, including null for all but Status, Completed and Shipped,
        /// so filters left by another radio button do not combine with these.
        /// </summary>
        private void Rb1_CheckedChanged(object sender, EventArgs e)
        {
            gridManInq.Paint += gridManInq_Paint;
            foreach (GridColumn Col in gridManInq.PrimaryGrid.Columns)
            {
                if (Col.Name == "Status")
                    Col.FilterExpr = "[Status] = \"Open\"";
                else if (Col.Name == "Completed")
                    Col.FilterExpr = "[Completed] = false";
                else if (Col.Name == "Shipped")
                    Col.FilterExpr = "[Shipped] = false";
                else
                    Col.FilterExpr = null;
            }
        }

        /// <summary>
        /// Same pattern as Rb1_CheckedChanged, but for closed and not completed, with no condition
        /// on Shipped.
        /// </summary>
        private void Rb2_CheckedChanged(object sender, EventArgs e)
        {
            gridManInq.Paint += gridManInq_Paint;
            foreach (GridColumn Col in gridManInq.PrimaryGrid.Columns)
            {
                if (Col.Name == "Status")
                    Col.FilterExpr = "[Status] = \"Closed\"";
                else if (Col.Name == "Completed")
                    Col.FilterExpr = "[Completed] = false";
                else
                    Col.FilterExpr = null;
            }
        }

        private void rdb3_CheckedChanged(object sender, EventArgs e)
        {
            gridManInq.Paint += gridManInq_Paint;
            foreach (GridColumn Col in gridManInq.PrimaryGrid.Columns)
            {
                if (Col.Name == "Completed")
                    Col.FilterExpr = "[Completed] = true";
                else
                    Col.FilterExpr = null;
            }
        }

        private void RB_LSISummaryPunch_CheckedChanged(object sender, EventArgs e)
        {
            gridManInq.Paint += gridManInq_Paint;
            foreach (GridColumn Col in gridManInq.PrimaryGrid.Columns)
            {
                if (Col.Name == "Shipped")
                    Col.FilterExpr = "[Shipped] = true";
                else
                    Col.FilterExpr = null;
            }
        }

        /// <summary>
        /// Column 1 holds the flag behind the first color rule; hiding it also drops it from the
        /// CSV export, which writes only visible columns.
        /// </summary>
        private void SwitchButton1_ValueChanged(object sender, EventArgs e)
        {
            gridManInq.PrimaryGrid.Columns[1].Visible = Convert.ToBoolean(SwitchButton1.Value);
        }

        /// <summary>
        /// The Tag string holds the next action: "Expand" means this click expands every row and
        /// switches the Tag to "Collapse". The Tag must already hold a string before the first
        /// click.
        /// </summary>
        private void btnGenFiles_Click(object sender, EventArgs e)
        {
            if (btnGenFiles.Tag.ToString() == "Expand")
            {
                btnGenFiles.Image = Manufacturing.Properties.Resources.Collapse;
                gridManInq.PrimaryGrid.ExpandAll();
                btnGenFiles.Tag = "Collapse";
                return;
            }
            btnGenFiles.Image = Manufacturing.Properties.Resources.Expand;
            gridManInq.PrimaryGrid.CollapseAll();
            btnGenFiles.Tag = "Expand";
        }

        #endregion

        #region Save Output

        /// <summary>
        /// The suggested name is a fixed prefix plus the current time as year-month-day, 'T',
        /// hour-minute-second, with a .csv extension. The dialog result is ignored; writing happens
        /// in sfdSaveTextFile_FileOk, which runs only when the user confirms a file.
        /// </summary>
        private void btnSaveTextFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = sfdSaveTextFile;
            DateTime now = DateTime.Now;
            dialog.FileName = now.ToString("'TelvoLio_ManInquiryRpt_'yyyyMMddTHHmmss") + ".csv";
            sfdSaveTextFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            DialogResult Result = sfdSaveTextFile.ShowDialog();
        }

        /// <summary>
        /// Writes one header line from the visible column titles, then one line per non-deleted row
        /// from its visible cells. The trailing comma is trimmed by cutting off the last character.
        /// </summary>
        private void sfdSaveTextFile_FileOk(object sender, CancelEventArgs e)
        {
            using (StreamWriter outfile = new StreamWriter(sfdSaveTextFile.FileName))
            {
                GridPanel panel = gridManInq.PrimaryGrid;
                string Header = "";
                foreach (GridColumn Col in panel.Columns)
                {
                    if (Col.Visible)
                    {
                        Header = Header + Col.HeaderText + ",";
                    }
                }
                Header = Header.Substring(0, Header.Length - 1);
                outfile.WriteLine(Header);

                foreach (GridRow R in panel.Rows)
                {
                    string Tmp = "";
                    if (!R.IsDeleted)
                    {
                        foreach (GridCell C in R.Cells)
                        {
                            if (C.Visible)
                            {
                                // Each value goes through CsvField before being joined with
                                // commas.
                                Tmp = Tmp + TelvoLio.Utility.Strings.CsvField(C.Value) + ",";
                            }
                        }
                        Tmp = Tmp.Substring(0, Tmp.Length - 1);
                        outfile.WriteLine(Tmp);
                    }
                }
            }
        }

        #endregion

        #region Sub Form Calls

        /// <summary>
        /// The inquiry id is read from column 0 of the active row; with no active row, the failure
        /// falls through to the outer catch and an alert is shown.
        /// </summary>
        private void gridManInq_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                int inquiryId = Convert.ToInt32(gridManInq.PrimaryGrid.GridPanel.GetCell(gridManInq.PrimaryGrid.GridPanel.ActiveRow.Index, 0).Value);
                try
                {
                    _DetailForm.LoadRecord(inquiryId);
                }
                catch
                {
                    // If loading into the existing form throws, a new form is created and loaded
                    // once more.
                    _DetailForm = new ManInquiryDetail();
                    _DetailForm.LoadRecord(inquiryId);
                }
                try
                {
                    // Show throws on a form that was closed and disposed, so a fresh form is
                    // created, loaded and shown in its place.
                    _DetailForm.Show();
                    _DetailForm.BringToFront();
                }
                catch
                {
                    _DetailForm = new ManInquiryDetail();
                    _DetailForm.LoadRecord(inquiryId);
                    _DetailForm.Show();
                    _DetailForm.BringToFront();
                }
                _DetailForm.Activate();
            }
            catch
            {
                CallBackCount += 1;
                // The alert is shown at the bottom right; the 5 is passed through as given.
                new DesktopAlertMessage("Unable to open the inquiry detail.", CallBackCount, 5, 0, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
            }
        }

        #endregion

    }
}
#pragma warning restore CA1416 // Validate platform compatibility
