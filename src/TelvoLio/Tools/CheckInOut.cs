/*
 * A WinForms screen for assigning items to a contract. It works through three SuperGrids that
 * share one DBConnect. On Load, the contract grid is filled from Picking_Order. A click on a
 * contract row stores its key in PK and its title in reportTitle, then reloads the processed and
 * requested grids. A double-click on a processed row writes a log row and runs an update with the
 * item key and PK. A double-click on a requested row runs two statements with that row's key. Both
 * double-clicks end by reloading the two item grids. The export button opens a save dialog, and
 * its FileOk handler writes the selected requested rows to an Excel sheet through EPPlus.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using OfficeOpenXml;
using OfficeOpenXml.Table;
using Singletons;
using System;
using TelvoLio.WebHelp;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace TelvoLio.Tools
{
    public class CheckInOut : OfficeForm
    {
        /// <summary>
        /// Key of the contract picked in the contract grid. It is an int field, so it is 0 until
        /// the first contract cell is clicked. PopulateOrderRequested and the processed
        /// double-click handler both read it.
        /// </summary>
        int PK;
        /// <summary>
        /// Set only in the processed double-click handler, where it is the key argument of the item
        /// select. Being a field, it keeps the last double-clicked key between calls.
        /// </summary>
        int requestedPK;
        private System.Data.DataTable myDataTable;
        /// <summary>
        /// Assigned in Load and disposed in the Disposed handler. The Disposed handler therefore
        /// depends on Load having run first.
        /// </summary>
        private FMask currentFMask;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelExMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl superGridControlProcessed;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl superGridControlCont;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnCont1;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnCont2;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnCont3;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnCont4;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnProcessed1;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnProcessed2;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnProcessed3;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnProcessed4;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnProcessed5;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnProcessed6;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnProcessed7;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnProcessed8;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl superGridControlRequested;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnRequested1;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnRequested2;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnRequested3;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnRequested4;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnRequested5;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnRequested6;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnRequested7;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnRequested8;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnRequested9;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripProcessed;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClearFilterProcessed;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRequested;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClearFilterRequested;
        private DevComponents.DotNetBar.PanelEx panelExButtons;
        private DevComponents.DotNetBar.ButtonX butExportTodayRequestedTo;
        private System.Windows.Forms.SaveFileDialog saveFileDialogExport;

        /// <summary>
        /// One connection helper serves every query and update on this form. The field initializer
        /// runs before the constructor body, so it exists before InitializeComponent.
        /// </summary>
        DBConnect dbConn = new DBConnect(P.SysConnString);
        /// <summary>
        /// Set from the active contract row. It feeds both item-grid captions and the suggested
        /// export file name, and it stays empty until a contract is clicked.
        /// </summary>
        string reportTitle = string.Empty;
        string reportSubTitle = string.Empty;

        /// <summary>
        /// Only the controls and event wiring are built here. No database call happens until the
        /// Load event.
        /// </summary>
        public CheckInOut()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Permissions are applied before any data is loaded. Only the contract grid is filled
        /// here; the two item grids stay unbound until a contract cell is clicked.
        /// </summary>
        private void CheckInOut_Load(object sender, EventArgs e)
        {
            currentFMask = GlobalMethods.GetCurrentFMask(this);
            currentFMask.SetPermission(this);

            LoadContract();
            myDataTable = dbConn.Select(P.Picking_Order, ResourceReader.ReadInt32(9928), ResourceReader.ReadInt32(9932), "", "", "", ResourceReader.ReadInt32(9936) != 0);
        }

        private void CheckInOut_Disposed(object sender, EventArgs e)
        {
            // The mask is released here and cleared so that nothing uses it after the form is
            // gone.
            currentFMask.Dispose();
            currentFMask = null;
        }

        private void CheckInOut_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            new HelpForm(this).Show();
        }

        /// <summary>
        /// The query text is fixed. The other Select arguments come from resources. The contract
        /// list is loaded only from Load, so moving items does not refresh it.
        /// </summary>
        private void LoadContract()
        {
            // Only orders that are not on WSID 1, have an Are_You_Done value of at least 5 and are
            // picked in full (Amount_Picked >= Amount_Ordered) are listed as contracts.
            string sql = "SELECT * FROM Picking_Order WHERE WSID <> 1 AND Are_You_Done >= 5 AND Amount_Picked >= Amount_Ordered";

            superGridControlCont.PrimaryGrid.DataSource = dbConn.Select(sql, ResourceReader.ReadInt32(9940), ResourceReader.ReadInt32(9944), "", "", "", ResourceReader.ReadInt32(9948) != 0);
        }

        /// <summary>
        /// This handler is attached to the MouseDown event of the whole contract control, not to a
        /// cell event. That is why the hit test on e.Location is needed.
        /// </summary>
        private void superGridControlCont_CellMouseDown(object sender, MouseEventArgs e)
        {
            // Clicks on headers, captions or empty space are ignored. Only a click on a cell
            // selects a contract.
            if (superGridControlCont.GetElementAt(e.Location) is GridCell)
            {
                try
                {
                    // PK is kept on the form and drives every later query and update for this
                    // contract, so it must be set before either item grid is filled.
                    PK = Convert.ToInt32(superGridControlCont.PrimaryGrid.ActiveRow.Cells[ResourceReader.ReadInt32(9952)].Value);

                    // PK is assigned before this line. If reading the title throws, the empty
                    // catch leaves PK holding the new key while the captions and item grids still
                    // show the previous contract.
                    reportTitle = superGridControlCont.PrimaryGrid.ActiveRow.Cells[ResourceReader.ReadInt32(9956)].Value.ToString();

                    // Each caption is built as a prefix string, then the contract title, then a
                    // shared suffix string.
                    superGridControlProcessed.PrimaryGrid.Caption.Text = StringTable.ReadInternedString(62323) + reportTitle + StringTable.ReadInternedString(62450);
                    superGridControlRequested.PrimaryGrid.Caption.Text = StringTable.ReadInternedString(62465) + reportTitle + StringTable.ReadInternedString(62450);

                    // Both grids are reloaded together so the free list and the assigned list
                    // always reflect the same contract.
                    PopulateOrderProcessed();
                    PopulateOrderRequested();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// PK is passed as the key argument, so the rows returned depend on the contract picked
        /// last. Before any pick, the query runs with 0.
        /// </summary>
        private void PopulateOrderRequested()
        {
            string sql = StringTable.ReadInternedString(62595);

            superGridControlRequested.PrimaryGrid.DataSource = dbConn.Select(sql, PK, ResourceReader.ReadInt32(9960), "", "", "", ResourceReader.ReadInt32(9964) != 0);

            // Columns are set to auto-size again after every rebind, because a new DataSource can
            // change the content widths.
            foreach (GridColumn column in superGridControlRequested.PrimaryGrid.Columns)
            {
                column.AutoSizeMode = dbConn.ColumnAutoSizeMode;
            }
        }

        /// <summary>
        /// Unlike PopulateOrderRequested, this passes no PK; its key argument comes from a
        /// resource. Its rows therefore do not follow the picked contract unless the query text
        /// itself ties them.
        /// </summary>
        private void PopulateOrderProcessed()
        {
            string sql = StringTable.ReadInternedString(64163);

            superGridControlProcessed.PrimaryGrid.DataSource = dbConn.Select(sql, ResourceReader.ReadInt32(9968), ResourceReader.ReadInt32(9972), "", "", "", ResourceReader.ReadInt32(9976) != 0);

            foreach (GridColumn column in superGridControlProcessed.PrimaryGrid.Columns)
            {
                column.AutoSizeMode = dbConn.ColumnAutoSizeMode;
            }
        }

        private void superGridControlProcessed_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!(superGridControlProcessed.GetElementAt(e.Location) is GridCell))
            {
                return;
            }

            // The key of the free item comes from the active row, not from the cell under the
            // pointer. The double-click therefore acts on whichever row the grid made active.
            requestedPK = Convert.ToInt32(superGridControlProcessed.PrimaryGrid.ActiveRow.Cells[ResourceReader.ReadInt32(9980)].Value);

            string sql = StringTable.ReadInternedString(65423);
            // This handler has no try block. A missing row, a null cell or a failed query ends in
            // an unhandled exception.
            System.Data.DataTable source = dbConn.Select(sql, requestedPK, ResourceReader.ReadInt32(9984), "", "", "", ResourceReader.ReadInt32(9988) != 0);

            // Clone copies the columns but no rows. The key column is renamed so the log row
            // carries the item key under the log table's own column name.
            System.Data.DataTable logTable = source.Clone();
            logTable.Columns[ResourceReader.ReadInt32(9992)].ColumnName = StringTable.ReadInternedString(66703);
            // Accepting changes after the rename means the new row is the table's only pending
            // work when it is added below.
            logTable.AcceptChanges();

            System.Data.DataRow newRow = logTable.NewRow();
            // The item's key is copied into the renamed column. The other values are copied under
            // matching names, so the two schemas must keep those names identical.
            newRow[StringTable.ReadInternedString(66703)] = source.Rows[ResourceReader.ReadInt32(9996)][StringTable.ReadInternedString(38020)];
            newRow[StringTable.ReadInternedString(66722)] = source.Rows[ResourceReader.ReadInt32(10000)][StringTable.ReadInternedString(66722)];
            newRow[StringTable.ReadInternedString(66747)] = source.Rows[ResourceReader.ReadInt32(10004)][StringTable.ReadInternedString(66747)];
            newRow[StringTable.ReadInternedString(66764)] = source.Rows[ResourceReader.ReadInt32(10008)][StringTable.ReadInternedString(66764)];
            newRow[StringTable.ReadInternedString(66775)] = source.Rows[ResourceReader.ReadInt32(10012)][StringTable.ReadInternedString(66775)];
            newRow[StringTable.ReadInternedString(66800)] = source.Rows[ResourceReader.ReadInt32(10016)][StringTable.ReadInternedString(66800)];
            newRow[StringTable.ReadInternedString(66823)] = source.Rows[ResourceReader.ReadInt32(10020)][StringTable.ReadInternedString(66823)];
            newRow[StringTable.ReadInternedString(66848)] = source.Rows[ResourceReader.ReadInt32(10024)][StringTable.ReadInternedString(66848)];
            // InsertRow receives only a DataRow. The table name set here is reachable from that
            // row through DataRow.Table.
            logTable.Rows.Add(newRow);
            logTable.TableName = StringTable.ReadInternedString(66855);
            logTable.AcceptChanges();

            // The log row is written before the item is moved. If the update below fails, the log
            // entry already exists.
            dbConn.InsertRow(logTable.Rows[ResourceReader.ReadInt32(10028)]);

            string update = StringTable.ReadInternedString(66888);
            // The time stamp is built with DateTime.ToString(), so its text follows the current
            // culture, and it is concatenated straight into the statement.
            DateTime now = DateTime.Now;
            sql = update + now.ToString() + StringTable.ReadInternedString(67009);
            // The item key and the current contract PK are passed as the two key arguments. With
            // no contract picked, PK is still 0.
            dbConn.ExecuteNonQuery(sql, ResourceReader.ReadInt32(10032) != 0, Convert.ToInt32(source.Rows[ResourceReader.ReadInt32(10036)][StringTable.ReadInternedString(38020)]), PK, "", "", ResourceReader.ReadInt32(10040));

            // The grids are reloaded so the item moves from the free list to the assigned list.
            PopulateOrderProcessed();
            PopulateOrderRequested();
        }

        /// <summary>
        /// The key is kept in a local rather than in requestedPK. Both statements receive that key
        /// plus a resource value, not the contract PK.
        /// </summary>
        private void superGridControlRequested_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (superGridControlRequested.GetElementAt(e.Location) is GridCell)
            {
                try
                {
                    // As in the other grids, the key is read from the active row, so the
                    // double-click acts on whatever row the grid made active.
                    int rowPK = Convert.ToInt32(superGridControlRequested.PrimaryGrid.ActiveRow.Cells[ResourceReader.ReadInt32(10044)].Value);

                    string sql = StringTable.ReadInternedString(67014);
                    // The two statements run in this order, each as its own call. If the second
                    // one throws, the first is already applied, and the empty catch hides the
                    // failure.
                    dbConn.ExecuteNonQuery(sql, ResourceReader.ReadInt32(10048) != 0, rowPK, ResourceReader.ReadInt32(10052), "", "", ResourceReader.ReadInt32(10056));

                    sql = StringTable.ReadInternedString(67131);
                    dbConn.ExecuteNonQuery(sql, ResourceReader.ReadInt32(10060) != 0, rowPK, ResourceReader.ReadInt32(10064), "", "", ResourceReader.ReadInt32(10068));

                    // Reloading both grids moves the returned item back to the free list.
                    PopulateOrderProcessed();
                    PopulateOrderRequested();
                }
                catch (Exception)
                {
                }
            }
        }

        private void toolStripMenuItemClearFilterProcessed_Click(object sender, EventArgs e)
        {
            foreach (GridColumn column in superGridControlProcessed.PrimaryGrid.Columns)
            {
                // A null FilterExpr drops the filter of each column. Refresh then redraws the grid
                // with all rows.
                column.FilterExpr = null;
            }

            superGridControlProcessed.Refresh();
        }

        /// <summary>
        /// This mirrors the processed-grid handler. Clearing one grid's filters does not affect the
        /// other grid.
        /// </summary>
        private void toolStripMenuItemClearFilterRequested_Click(object sender, EventArgs e)
        {
            foreach (GridColumn column in superGridControlRequested.PrimaryGrid.Columns)
            {
                column.FilterExpr = null;
            }

            superGridControlRequested.Refresh();
        }

        private void saveFileDialogExport_FileOk(object sender, CancelEventArgs e)
        {
            // The grid's DataSource holds the DataTable set by PopulateOrderRequested once a
            // contract has been picked; before that there is nothing to export.
            System.Data.DataTable dtblForExport = (System.Data.DataTable)superGridControlRequested.PrimaryGrid.DataSource;
            if (dtblForExport == null)
            {
                return;
            }

            // The clone holds no rows. Only its column names are changed, so the Excel header row
            // shows readable captions while the data values stay the same.
            System.Data.DataTable exportTable = dtblForExport.Clone();
            // Columns are renamed by name. If the bound table lacks any of these source names, the
            // indexer returns null and the assignment throws before any file is touched.
            exportTable.Columns[StringTable.ReadInternedString(66722)].ColumnName = StringTable.ReadInternedString(67240);
            exportTable.Columns[StringTable.ReadInternedString(66747)].ColumnName = StringTable.ReadInternedString(67265);
            exportTable.Columns[StringTable.ReadInternedString(66764)].ColumnName = StringTable.ReadInternedString(67282);
            exportTable.Columns[StringTable.ReadInternedString(66775)].ColumnName = StringTable.ReadInternedString(67293);
            exportTable.Columns[StringTable.ReadInternedString(66848)].ColumnName = StringTable.ReadInternedString(67318);
            exportTable.Columns[StringTable.ReadInternedString(66800)].ColumnName = StringTable.ReadInternedString(67325);
            exportTable.Columns[StringTable.ReadInternedString(66823)].ColumnName = StringTable.ReadInternedString(67348);
            exportTable.Columns[StringTable.ReadInternedString(67373)].ColumnName = StringTable.ReadInternedString(67394);

            System.Data.DataRow[] row;

            // Only the selected rows are exported, in selection order. With nothing selected the
            // sheet gets a header row only.
            foreach (GridRow rowper in superGridControlRequested.PrimaryGrid.GetSelectedRows())
            {
                // The cell is looked up by column name. This works because the first requested
                // column's Name equals its DataPropertyName. The Select filter then uses the
                // literal column name PK.
                string id = rowper.Cells[StringTable.ReadInternedString(38020)].Value.ToString();
                // Each row is looked up again by PK in the bound table. This expects exactly one
                // match, and row[0] throws when there is none.
                row = dtblForExport.Select("PK = " + id);
                exportTable.ImportRow(row[0]);
            }

            // The imported rows are accepted so the table holds plain unchanged rows when it is
            // written out.
            exportTable.AcceptChanges();

            // The FileInfo is created before any delete. EPPlus opens the path when the package is
            // constructed below, so by then the old file is already gone.
            FileInfo excelFile = new FileInfo(saveFileDialogExport.FileName);

            // An existing file is removed first, so EPPlus creates a new workbook instead of
            // opening the old one and adding to it.
            if (File.Exists(saveFileDialogExport.FileName))
            {
                try
                {
                    File.Delete(saveFileDialogExport.FileName);
                }
                catch
                {
                    DialogResult result = MessageBox.Show("The Excel file you were trying top save was already made, \n" + saveFileDialogExport.FileName);

                    // A second attempt is made after the message is closed. If the file is still
                    // locked, this delete throws out of the handler.
                    File.Delete(saveFileDialogExport.FileName);
                }
            }

            // The using block disposes the package after Save, including when LoadFromDataTable or
            // the formatting calls throw.
            using (ExcelPackage excelPackage = new ExcelPackage(excelFile))
            {
                try
                {
                    // Adding a sheet that already exists throws. The empty catch lets the lookup
                    // below reuse that sheet.
                    excelPackage.Workbook.Worksheets.Add("Order List");
                }
                catch
                {
                }

                //Get the current worksheet
                ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets["Order List"];

                // The second argument writes the column names as the header row, and the rows are
                // formatted as a styled table.
                var cellData = worksheet.Cells.LoadFromDataTable(exportTable, true, TableStyles.Medium16);
                // AutoFitColumns is applied to the whole cell range, which covers the header row
                // written by LoadFromDataTable as well.
                worksheet.Cells.AutoFitColumns();
                // The number format is set after the data is loaded and the columns are fitted, so
                // it applies to the cells just written.
                worksheet.Column(ResourceReader.ReadInt32(10084)).Style.Numberformat.Format = StringTable.ReadInternedString(67615);
                // The package is saved inside the FileOk handler, so the file is written before
                // the dialog closes.
                excelPackage.Save();
            }
        }

        private void butExportTodayRequestedTo_Click(object sender, EventArgs e)
        {
            // The suggested file name is built from the last picked contract title and the current
            // time. Before any contract is picked the title is empty.
            saveFileDialogExport.FileName = string.Format(StringTable.ReadInternedString(67636), reportTitle, DateTime.Now);
            // This replaces, on every click, the InitialDirectory that InitializeComponent gives
            // the dialog.
            saveFileDialogExport.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // The export itself happens in the FileOk handler. Cancelling the dialog writes
            // nothing.
            saveFileDialogExport.ShowDialog();
        }

        /// <summary>
        /// The two context menus are created with the components container, so they are disposed
        /// here. base.Dispose then disposes the child controls and raises Disposed, which triggers
        /// the mask cleanup.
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
        /// Lays out the contract grid, the processed grid, the requested grid and a button panel in
        /// one table layout. Each grid column is given a DataPropertyName, so binding a DataTable
        /// maps its columns by name; the requested grid has nine, the processed grid eight and the
        /// contract grid four. Both item grids get a context menu with a clear-filter item. All
        /// event wiring is done here: the contract MouseDown, both item double-clicks, the export
        /// click, the dialog FileOk, and the form Load, Disposed and HelpRequested handlers. Sizes,
        /// positions, flags and texts are read at run time from ResourceReader and StringTable.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevComponents.DotNetBar.SuperGrid.Style.Background background1 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend backColorBlend1 = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckInOut));
            DevComponents.DotNetBar.SuperGrid.Style.Background background2 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend backColorBlend2 = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend();
            DevComponents.DotNetBar.SuperGrid.Style.Background background3 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend backColorBlend3 = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend();
            this.panelExMain = new DevComponents.DotNetBar.PanelEx();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.superGridControlRequested = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.contextMenuStripRequested = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemClearFilterRequested = new System.Windows.Forms.ToolStripMenuItem();
            this.gridColumnRequested1 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumnRequested2 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumnRequested3 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumnRequested4 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumnRequested5 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumnRequested6 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumnRequested7 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumnRequested8 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumnRequested9 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.superGridControlProcessed = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.contextMenuStripProcessed = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemClearFilterProcessed = new System.Windows.Forms.ToolStripMenuItem();
            this.gridColumnProcessed1 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumnProcessed2 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumnProcessed3 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumnProcessed4 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumnProcessed5 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumnProcessed6 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumnProcessed7 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumnProcessed8 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.superGridControlCont = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.gridColumnCont1 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumnCont2 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumnCont3 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumnCont4 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.panelExButtons = new DevComponents.DotNetBar.PanelEx();
            this.butExportTodayRequestedTo = new DevComponents.DotNetBar.ButtonX();
            this.saveFileDialogExport = new System.Windows.Forms.SaveFileDialog();
            this.panelExMain.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.contextMenuStripRequested.SuspendLayout();
            this.contextMenuStripProcessed.SuspendLayout();
            this.panelExButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelExMain
            // 
            this.panelExMain.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExMain.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExMain.Controls.Add(this.tableLayoutPanelMain);
            this.panelExMain.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExMain.Location = new System.Drawing.Point(ResourceReader.ReadInt32(10100), ResourceReader.ReadInt32(10104));
            this.panelExMain.Name = StringTable.ReadInternedString(67705);
            this.panelExMain.Size = new System.Drawing.Size(ResourceReader.ReadInt32(10108), ResourceReader.ReadInt32(10112));
            this.panelExMain.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExMain.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelExMain.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelExMain.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExMain.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExMain.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExMain.Style.GradientAngle = ResourceReader.ReadInt32(10140);
            this.panelExMain.TabIndex = ResourceReader.ReadInt32(10144);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = ResourceReader.ReadInt32(10148);
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, ResourceReader.ReadSingle(10156)));
            this.tableLayoutPanelMain.Controls.Add(this.superGridControlRequested, ResourceReader.ReadInt32(10160), ResourceReader.ReadInt32(10164));
            this.tableLayoutPanelMain.Controls.Add(this.superGridControlProcessed, ResourceReader.ReadInt32(10168), ResourceReader.ReadInt32(10172));
            this.tableLayoutPanelMain.Controls.Add(this.superGridControlCont, ResourceReader.ReadInt32(10176), ResourceReader.ReadInt32(10180));
            this.tableLayoutPanelMain.Controls.Add(this.panelExButtons, ResourceReader.ReadInt32(10184), ResourceReader.ReadInt32(10188));
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(ResourceReader.ReadInt32(10196), ResourceReader.ReadInt32(10200));
            this.tableLayoutPanelMain.Name = StringTable.ReadInternedString(67728);
            this.tableLayoutPanelMain.RowCount = ResourceReader.ReadInt32(10204);
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, ResourceReader.ReadSingle(10212)));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, ResourceReader.ReadSingle(10220)));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, ResourceReader.ReadSingle(10228)));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, ResourceReader.ReadSingle(10236)));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(ResourceReader.ReadInt32(10240), ResourceReader.ReadInt32(10244));
            this.tableLayoutPanelMain.TabIndex = ResourceReader.ReadInt32(10248);
            // 
            // superGridControlRequested
            // 
            this.superGridControlRequested.ContextMenuStrip = this.contextMenuStripRequested;
            this.superGridControlRequested.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superGridControlRequested.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.superGridControlRequested.LicenseKey = StringTable.ReadInternedString(52996);
            this.superGridControlRequested.Location = new System.Drawing.Point(ResourceReader.ReadInt32(10256), ResourceReader.ReadInt32(10260));
            this.superGridControlRequested.Name = StringTable.ReadInternedString(67773);
            this.superGridControlRequested.PrimaryGrid.AutoGenerateColumns = ResourceReader.ReadInt32(10264) != 0;
            this.superGridControlRequested.PrimaryGrid.Caption.Text = StringTable.ReadInternedString(67822);
            this.superGridControlRequested.PrimaryGrid.Columns.Add(this.gridColumnRequested1);
            this.superGridControlRequested.PrimaryGrid.Columns.Add(this.gridColumnRequested2);
            this.superGridControlRequested.PrimaryGrid.Columns.Add(this.gridColumnRequested3);
            this.superGridControlRequested.PrimaryGrid.Columns.Add(this.gridColumnRequested4);
            this.superGridControlRequested.PrimaryGrid.Columns.Add(this.gridColumnRequested5);
            this.superGridControlRequested.PrimaryGrid.Columns.Add(this.gridColumnRequested6);
            this.superGridControlRequested.PrimaryGrid.Columns.Add(this.gridColumnRequested7);
            this.superGridControlRequested.PrimaryGrid.Columns.Add(this.gridColumnRequested8);
            this.superGridControlRequested.PrimaryGrid.Columns.Add(this.gridColumnRequested9);
            backColorBlend1.Colors = new System.Drawing.Color[] {
                System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(10276), ResourceReader.ReadInt32(10280), ResourceReader.ReadInt32(10284))};
            background1.BackColorBlend = backColorBlend1;
            this.superGridControlRequested.PrimaryGrid.DefaultVisualStyles.CaptionStyles.Default.Background = background1;
            this.superGridControlRequested.PrimaryGrid.EnableColumnFiltering = ResourceReader.ReadInt32(10288) != 0;
            this.superGridControlRequested.PrimaryGrid.EnableFiltering = ResourceReader.ReadInt32(10292) != 0;
            this.superGridControlRequested.PrimaryGrid.EnableRowFiltering = ResourceReader.ReadInt32(10296) != 0;
            this.superGridControlRequested.PrimaryGrid.Filter.Visible = ResourceReader.ReadInt32(10300) != 0;
            this.superGridControlRequested.PrimaryGrid.InitialActiveRow = DevComponents.DotNetBar.SuperGrid.RelativeSelection.None;
            this.superGridControlRequested.PrimaryGrid.MultiSelect = ResourceReader.ReadInt32(10308) != 0;
            this.superGridControlRequested.PrimaryGrid.ReadOnly = ResourceReader.ReadInt32(10312) != 0;
            this.superGridControlRequested.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.superGridControlRequested.PrimaryGrid.ShowRowGridIndex = ResourceReader.ReadInt32(10320) != 0;
            this.superGridControlRequested.PrimaryGrid.ShowTreeButtons = ResourceReader.ReadInt32(10324) != 0;
            this.superGridControlRequested.PrimaryGrid.ShowTreeLines = ResourceReader.ReadInt32(10328) != 0;
            this.superGridControlRequested.PrimaryGrid.UseAlternateRowStyle = ResourceReader.ReadInt32(10332) != 0;
            this.superGridControlRequested.Size = new System.Drawing.Size(ResourceReader.ReadInt32(10336), ResourceReader.ReadInt32(10340));
            this.superGridControlRequested.TabIndex = ResourceReader.ReadInt32(10344);
            this.superGridControlRequested.Tag = "Order List";
            this.superGridControlRequested.Text = StringTable.ReadInternedString(67954);
            this.superGridControlRequested.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.superGridControlRequested_MouseDoubleClick);
            // 
            // contextMenuStripRequested
            // 
            this.contextMenuStripRequested.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripMenuItemClearFilterRequested});
            this.contextMenuStripRequested.Name = StringTable.ReadInternedString(67989);
            this.contextMenuStripRequested.Size = new System.Drawing.Size(ResourceReader.ReadInt32(10356), ResourceReader.ReadInt32(10360));
            // 
            // toolStripMenuItemClearFilterRequested
            // 
            this.toolStripMenuItemClearFilterRequested.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadInternedString(68032))));
            this.toolStripMenuItemClearFilterRequested.Name = StringTable.ReadInternedString(68081);
            this.toolStripMenuItemClearFilterRequested.Size = new System.Drawing.Size(ResourceReader.ReadInt32(10364), ResourceReader.ReadInt32(10368));
            this.toolStripMenuItemClearFilterRequested.Text = StringTable.ReadInternedString(68118);
            this.toolStripMenuItemClearFilterRequested.Click += new System.EventHandler(this.toolStripMenuItemClearFilterRequested_Click);
            // 
            // gridColumnRequested1
            // 
            this.gridColumnRequested1.DataPropertyName = StringTable.ReadInternedString(38020);
            this.gridColumnRequested1.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumnRequested1.FilterAutoScan = ResourceReader.ReadInt32(10376) != 0;
            this.gridColumnRequested1.HeaderText = StringTable.ReadInternedString(68145);
            this.gridColumnRequested1.Name = StringTable.ReadInternedString(38020);
            // 
            // gridColumnRequested2
            // 
            this.gridColumnRequested2.DataPropertyName = StringTable.ReadInternedString(66722);
            this.gridColumnRequested2.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumnRequested2.FilterAutoScan = ResourceReader.ReadInt32(10384) != 0;
            this.gridColumnRequested2.HeaderText = StringTable.ReadInternedString(67240);
            this.gridColumnRequested2.Name = StringTable.ReadInternedString(67240);
            // 
            // gridColumnRequested3
            // 
            this.gridColumnRequested3.DataPropertyName = StringTable.ReadInternedString(66747);
            this.gridColumnRequested3.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumnRequested3.FilterAutoScan = ResourceReader.ReadInt32(10392) != 0;
            this.gridColumnRequested3.HeaderText = StringTable.ReadInternedString(67265);
            this.gridColumnRequested3.Name = StringTable.ReadInternedString(67265);
            // 
            // gridColumnRequested4
            // 
            this.gridColumnRequested4.DataPropertyName = StringTable.ReadInternedString(66764);
            this.gridColumnRequested4.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumnRequested4.FilterAutoScan = ResourceReader.ReadInt32(10400) != 0;
            this.gridColumnRequested4.HeaderText = StringTable.ReadInternedString(67282);
            this.gridColumnRequested4.Name = StringTable.ReadInternedString(67282);
            // 
            // gridColumnRequested5
            // 
            this.gridColumnRequested5.DataPropertyName = StringTable.ReadInternedString(66775);
            this.gridColumnRequested5.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumnRequested5.FilterAutoScan = ResourceReader.ReadInt32(10408) != 0;
            this.gridColumnRequested5.HeaderText = StringTable.ReadInternedString(68150);
            this.gridColumnRequested5.Name = StringTable.ReadInternedString(68150);
            // 
            // gridColumnRequested6
            // 
            this.gridColumnRequested6.DataPropertyName = StringTable.ReadInternedString(66848);
            this.gridColumnRequested6.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumnRequested6.FilterAutoScan = ResourceReader.ReadInt32(10416) != 0;
            this.gridColumnRequested6.HeaderText = StringTable.ReadInternedString(67318);
            this.gridColumnRequested6.Name = StringTable.ReadInternedString(67318);
            // 
            // gridColumnRequested7
            // 
            this.gridColumnRequested7.DataPropertyName = StringTable.ReadInternedString(66800);
            this.gridColumnRequested7.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumnRequested7.FilterAutoScan = ResourceReader.ReadInt32(10424) != 0;
            this.gridColumnRequested7.HeaderText = StringTable.ReadInternedString(68177);
            this.gridColumnRequested7.Name = StringTable.ReadInternedString(68177);
            // 
            // gridColumnRequested8
            // 
            this.gridColumnRequested8.DataPropertyName = StringTable.ReadInternedString(66823);
            this.gridColumnRequested8.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumnRequested8.FilterAutoScan = ResourceReader.ReadInt32(10432) != 0;
            this.gridColumnRequested8.HeaderText = StringTable.ReadInternedString(68202);
            this.gridColumnRequested8.Name = StringTable.ReadInternedString(68233);
            // 
            // gridColumnRequested9
            // 
            this.gridColumnRequested9.DataPropertyName = StringTable.ReadInternedString(67373);
            this.gridColumnRequested9.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDateTimeInputEditControl);
            this.gridColumnRequested9.HeaderText = StringTable.ReadInternedString(68260);
            this.gridColumnRequested9.Name = StringTable.ReadInternedString(68283);
            // 
            // superGridControlProcessed
            // 
            this.superGridControlProcessed.ContextMenuStrip = this.contextMenuStripProcessed;
            this.superGridControlProcessed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superGridControlProcessed.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.superGridControlProcessed.LicenseKey = StringTable.ReadInternedString(52996);
            this.superGridControlProcessed.Location = new System.Drawing.Point(ResourceReader.ReadInt32(10440), ResourceReader.ReadInt32(10444));
            this.superGridControlProcessed.Name = StringTable.ReadInternedString(68316);
            this.superGridControlProcessed.PrimaryGrid.AutoGenerateColumns = ResourceReader.ReadInt32(10448) != 0;
            this.superGridControlProcessed.PrimaryGrid.Caption.Text = StringTable.ReadInternedString(68367);
            this.superGridControlProcessed.PrimaryGrid.Columns.Add(this.gridColumnProcessed1);
            this.superGridControlProcessed.PrimaryGrid.Columns.Add(this.gridColumnProcessed2);
            this.superGridControlProcessed.PrimaryGrid.Columns.Add(this.gridColumnProcessed3);
            this.superGridControlProcessed.PrimaryGrid.Columns.Add(this.gridColumnProcessed4);
            this.superGridControlProcessed.PrimaryGrid.Columns.Add(this.gridColumnProcessed5);
            this.superGridControlProcessed.PrimaryGrid.Columns.Add(this.gridColumnProcessed6);
            this.superGridControlProcessed.PrimaryGrid.Columns.Add(this.gridColumnProcessed7);
            this.superGridControlProcessed.PrimaryGrid.Columns.Add(this.gridColumnProcessed8);
            backColorBlend2.Colors = new System.Drawing.Color[] {
                System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(10460), ResourceReader.ReadInt32(10464), ResourceReader.ReadInt32(10468))};
            background2.BackColorBlend = backColorBlend2;
            this.superGridControlProcessed.PrimaryGrid.DefaultVisualStyles.CaptionStyles.Default.Background = background2;
            this.superGridControlProcessed.PrimaryGrid.EnableColumnFiltering = ResourceReader.ReadInt32(10472) != 0;
            this.superGridControlProcessed.PrimaryGrid.EnableFiltering = ResourceReader.ReadInt32(10476) != 0;
            this.superGridControlProcessed.PrimaryGrid.EnableRowFiltering = ResourceReader.ReadInt32(10480) != 0;
            this.superGridControlProcessed.PrimaryGrid.Filter.Visible = ResourceReader.ReadInt32(10484) != 0;
            this.superGridControlProcessed.PrimaryGrid.InitialActiveRow = DevComponents.DotNetBar.SuperGrid.RelativeSelection.None;
            this.superGridControlProcessed.PrimaryGrid.MultiSelect = ResourceReader.ReadInt32(10492) != 0;
            this.superGridControlProcessed.PrimaryGrid.ReadOnly = ResourceReader.ReadInt32(10496) != 0;
            this.superGridControlProcessed.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.superGridControlProcessed.PrimaryGrid.ShowRowGridIndex = ResourceReader.ReadInt32(10504) != 0;
            this.superGridControlProcessed.PrimaryGrid.ShowTreeButtons = ResourceReader.ReadInt32(10508) != 0;
            this.superGridControlProcessed.PrimaryGrid.ShowTreeLines = ResourceReader.ReadInt32(10512) != 0;
            this.superGridControlProcessed.PrimaryGrid.UseAlternateRowStyle = ResourceReader.ReadInt32(10516) != 0;
            this.superGridControlProcessed.Size = new System.Drawing.Size(ResourceReader.ReadInt32(10520), ResourceReader.ReadInt32(10524));
            this.superGridControlProcessed.TabIndex = ResourceReader.ReadInt32(10528);
            this.superGridControlProcessed.Tag = StringTable.ReadInternedString(68535);
            this.superGridControlProcessed.Text = StringTable.ReadInternedString(67954);
            this.superGridControlProcessed.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.superGridControlProcessed_MouseDoubleClick);
            // 
            // contextMenuStripProcessed
            // 
            this.contextMenuStripProcessed.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripMenuItemClearFilterProcessed});
            this.contextMenuStripProcessed.Name = StringTable.ReadInternedString(67989);
            this.contextMenuStripProcessed.Size = new System.Drawing.Size(ResourceReader.ReadInt32(10540), ResourceReader.ReadInt32(10544));
            // 
            // toolStripMenuItemClearFilterProcessed
            // 
            this.toolStripMenuItemClearFilterProcessed.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadInternedString(68554))));
            this.toolStripMenuItemClearFilterProcessed.Name = StringTable.ReadInternedString(68643);
            this.toolStripMenuItemClearFilterProcessed.Size = new System.Drawing.Size(ResourceReader.ReadInt32(10548), ResourceReader.ReadInt32(10552));
            this.toolStripMenuItemClearFilterProcessed.Text = StringTable.ReadInternedString(68118);
            this.toolStripMenuItemClearFilterProcessed.Click += new System.EventHandler(this.toolStripMenuItemClearFilterProcessed_Click);
            // 
            // gridColumnProcessed1
            // 
            this.gridColumnProcessed1.DataPropertyName = StringTable.ReadInternedString(38020);
            this.gridColumnProcessed1.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumnProcessed1.FilterAutoScan = ResourceReader.ReadInt32(10560) != 0;
            this.gridColumnProcessed1.HeaderText = StringTable.ReadInternedString(68145);
            this.gridColumnProcessed1.Name = StringTable.ReadInternedString(53151);
            // 
            // gridColumnProcessed2
            // 
            this.gridColumnProcessed2.DataPropertyName = StringTable.ReadInternedString(66722);
            this.gridColumnProcessed2.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumnProcessed2.FilterAutoScan = ResourceReader.ReadInt32(10568) != 0;
            this.gridColumnProcessed2.HeaderText = StringTable.ReadInternedString(67240);
            this.gridColumnProcessed2.Name = StringTable.ReadInternedString(53175);
            // 
            // gridColumnProcessed3
            // 
            this.gridColumnProcessed3.DataPropertyName = StringTable.ReadInternedString(66747);
            this.gridColumnProcessed3.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumnProcessed3.FilterAutoScan = ResourceReader.ReadInt32(10576) != 0;
            this.gridColumnProcessed3.HeaderText = StringTable.ReadInternedString(67265);
            this.gridColumnProcessed3.Name = StringTable.ReadInternedString(53207);
            // 
            // gridColumnProcessed4
            // 
            this.gridColumnProcessed4.DataPropertyName = StringTable.ReadInternedString(66764);
            this.gridColumnProcessed4.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumnProcessed4.FilterAutoScan = ResourceReader.ReadInt32(10584) != 0;
            this.gridColumnProcessed4.HeaderText = StringTable.ReadInternedString(67282);
            this.gridColumnProcessed4.Name = StringTable.ReadInternedString(53254);
            // 
            // gridColumnProcessed5
            // 
            this.gridColumnProcessed5.DataPropertyName = StringTable.ReadInternedString(66775);
            this.gridColumnProcessed5.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumnProcessed5.FilterAutoScan = ResourceReader.ReadInt32(10592) != 0;
            this.gridColumnProcessed5.HeaderText = StringTable.ReadInternedString(68150);
            this.gridColumnProcessed5.Name = StringTable.ReadInternedString(53278);
            // 
            // gridColumnProcessed6
            // 
            this.gridColumnProcessed6.DataPropertyName = StringTable.ReadInternedString(66848);
            this.gridColumnProcessed6.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumnProcessed6.FilterAutoScan = ResourceReader.ReadInt32(10600) != 0;
            this.gridColumnProcessed6.HeaderText = StringTable.ReadInternedString(67318);
            this.gridColumnProcessed6.Name = StringTable.ReadInternedString(53304);
            // 
            // gridColumnProcessed7
            // 
            this.gridColumnProcessed7.DataPropertyName = StringTable.ReadInternedString(66800);
            this.gridColumnProcessed7.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumnProcessed7.FilterAutoScan = ResourceReader.ReadInt32(10608) != 0;
            this.gridColumnProcessed7.HeaderText = StringTable.ReadInternedString(68177);
            this.gridColumnProcessed7.Name = StringTable.ReadInternedString(53336);
            // 
            // gridColumnProcessed8
            // 
            this.gridColumnProcessed8.DataPropertyName = StringTable.ReadInternedString(66823);
            this.gridColumnProcessed8.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumnProcessed8.FilterAutoScan = ResourceReader.ReadInt32(10616) != 0;
            this.gridColumnProcessed8.HeaderText = StringTable.ReadInternedString(68202);
            this.gridColumnProcessed8.Name = StringTable.ReadInternedString(53373);
            // 
            // superGridControlCont
            // 
            this.superGridControlCont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superGridControlCont.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.superGridControlCont.LicenseKey = StringTable.ReadInternedString(52996);
            this.superGridControlCont.Location = new System.Drawing.Point(ResourceReader.ReadInt32(10624), ResourceReader.ReadInt32(10628));
            this.superGridControlCont.Name = StringTable.ReadInternedString(68720);
            this.superGridControlCont.PrimaryGrid.AutoGenerateColumns = ResourceReader.ReadInt32(10632) != 0;
            this.superGridControlCont.PrimaryGrid.Caption.Text = StringTable.ReadInternedString(68763);
            this.superGridControlCont.PrimaryGrid.Columns.Add(this.gridColumnCont1);
            this.superGridControlCont.PrimaryGrid.Columns.Add(this.gridColumnCont2);
            this.superGridControlCont.PrimaryGrid.Columns.Add(this.gridColumnCont3);
            this.superGridControlCont.PrimaryGrid.Columns.Add(this.gridColumnCont4);
            backColorBlend3.Colors = new System.Drawing.Color[] {
                System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(10644), ResourceReader.ReadInt32(10648), ResourceReader.ReadInt32(10652))};
            background3.BackColorBlend = backColorBlend3;
            this.superGridControlCont.PrimaryGrid.DefaultVisualStyles.CaptionStyles.Default.Background = background3;
            this.superGridControlCont.PrimaryGrid.InitialActiveRow = DevComponents.DotNetBar.SuperGrid.RelativeSelection.None;
            this.superGridControlCont.PrimaryGrid.MultiSelect = ResourceReader.ReadInt32(10660) != 0;
            this.superGridControlCont.PrimaryGrid.ReadOnly = ResourceReader.ReadInt32(10664) != 0;
            this.superGridControlCont.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.superGridControlCont.PrimaryGrid.ShowRowGridIndex = ResourceReader.ReadInt32(10672) != 0;
            this.superGridControlCont.PrimaryGrid.ShowTreeButtons = ResourceReader.ReadInt32(10676) != 0;
            this.superGridControlCont.PrimaryGrid.ShowTreeLines = ResourceReader.ReadInt32(10680) != 0;
            this.superGridControlCont.PrimaryGrid.UseAlternateRowStyle = ResourceReader.ReadInt32(10684) != 0;
            this.superGridControlCont.Size = new System.Drawing.Size(ResourceReader.ReadInt32(10688), ResourceReader.ReadInt32(10692));
            this.superGridControlCont.TabIndex = ResourceReader.ReadInt32(10696);
            this.superGridControlCont.Text = StringTable.ReadInternedString(68905);
            this.superGridControlCont.MouseDown += new System.Windows.Forms.MouseEventHandler(this.superGridControlCont_CellMouseDown);
            // 
            // gridColumnCont1
            // 
            this.gridColumnCont1.DataPropertyName = StringTable.ReadInternedString(68940);
            this.gridColumnCont1.HeaderText = StringTable.ReadInternedString(68145);
            this.gridColumnCont1.Name = StringTable.ReadInternedString(53151);
            // 
            // gridColumnCont2
            // 
            this.gridColumnCont2.DataPropertyName = StringTable.ReadInternedString(68955);
            this.gridColumnCont2.HeaderText = StringTable.ReadInternedString(68974);
            this.gridColumnCont2.Name = StringTable.ReadInternedString(53175);
            // 
            // gridColumnCont3
            // 
            this.gridColumnCont3.DataPropertyName = StringTable.ReadInternedString(68993);
            this.gridColumnCont3.HeaderText = StringTable.ReadInternedString(69020);
            this.gridColumnCont3.Name = StringTable.ReadInternedString(53207);
            // 
            // gridColumnCont4
            // 
            this.gridColumnCont4.DataPropertyName = StringTable.ReadInternedString(69039);
            this.gridColumnCont4.HeaderText = StringTable.ReadInternedString(69060);
            this.gridColumnCont4.Name = StringTable.ReadInternedString(53254);
            // 
            // panelExButtons
            // 
            this.panelExButtons.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExButtons.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExButtons.Controls.Add(this.butExportTodayRequestedTo);
            this.panelExButtons.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExButtons.Location = new System.Drawing.Point(ResourceReader.ReadInt32(10708), ResourceReader.ReadInt32(10712));
            this.panelExButtons.Name = StringTable.ReadInternedString(52865);
            this.panelExButtons.Size = new System.Drawing.Size(ResourceReader.ReadInt32(10716), ResourceReader.ReadInt32(10720));
            this.panelExButtons.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExButtons.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelExButtons.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelExButtons.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExButtons.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExButtons.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExButtons.Style.GradientAngle = ResourceReader.ReadInt32(10748);
            this.panelExButtons.TabIndex = ResourceReader.ReadInt32(10752);
            // 
            // butExportTodayRequestedTo
            // 
            this.butExportTodayRequestedTo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.butExportTodayRequestedTo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.butExportTodayRequestedTo.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.butExportTodayRequestedTo.Location = new System.Drawing.Point(ResourceReader.ReadInt32(10768), ResourceReader.ReadInt32(10772));
            this.butExportTodayRequestedTo.Name = StringTable.ReadInternedString(69071);
            this.butExportTodayRequestedTo.Size = new System.Drawing.Size(ResourceReader.ReadInt32(10776), ResourceReader.ReadInt32(10780));
            this.butExportTodayRequestedTo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.butExportTodayRequestedTo.TabIndex = ResourceReader.ReadInt32(10788);
            this.butExportTodayRequestedTo.Text = StringTable.ReadInternedString(69102);
            this.butExportTodayRequestedTo.Click += new System.EventHandler(this.butExportTodayRequestedTo_Click);
            // 
            // saveFileDialogExport
            // 
            this.saveFileDialogExport.FileName = StringTable.ReadInternedString(67394);
            this.saveFileDialogExport.Filter = StringTable.ReadInternedString(69131);
            this.saveFileDialogExport.InitialDirectory = StringTable.ReadInternedString(69188);
            this.saveFileDialogExport.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialogExport_FileOk);
            // 
            // CheckInOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(ResourceReader.ReadSingle(10792), ResourceReader.ReadSingle(10796));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(ResourceReader.ReadInt32(10804), ResourceReader.ReadInt32(10808));
            this.Controls.Add(this.panelExMain);
            this.DoubleBuffered = ResourceReader.ReadInt32(10812) != 0;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ReadInternedString(52645))));
            this.Name = StringTable.ReadInternedString(69318);
            this.ShowInTaskbar = ResourceReader.ReadInt32(10816) != 0;
            this.Tag = StringTable.ReadInternedString(69339);
            this.Text = StringTable.ReadInternedString(69354);
            this.Load += new System.EventHandler(this.CheckInOut_Load);
            this.Disposed += new System.EventHandler(this.CheckInOut_Disposed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CheckInOut_HelpRequested);
            this.panelExMain.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.contextMenuStripRequested.ResumeLayout(false);
            this.contextMenuStripProcessed.ResumeLayout(false);
            this.panelExButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
