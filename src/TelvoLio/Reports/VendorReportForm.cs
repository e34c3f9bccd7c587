/*
 * Lists vendor rows from an ExpiredVendorsDataSet in a SuperGrid and writes edits back through the
 * vendors table adapter. Load fills the table while the panels are hidden, and Shown reveals them.
 * Editing a cell saves every pending change at once. Clicking a Status cell checks the row's
 * licence number and runs the EZCheck dialog. It then writes the returned vendor details into the
 * row, saves once and refills the table. The click handler and the value-changed handler share
 * pbNoChangeAllowed, so those writes save only once.
 */
using System;
using TelvoLio.ATF;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio;
using TelvoLio.Reports;

namespace TelvoLio.Reports
{
    /// <summary>
    /// Summary description for VendorReportForm.
    /// </summary>
    public class VendorReportForm : OfficeForm
    {
        /// <summary>
        /// Set while the click handler writes cells itself, so grdExpired_CellValueChanged does not
        /// save after each cell. The handler then saves once after all six cells are written.
        /// </summary>
        bool pbNoChangeAllowed = false;
        /// <summary>
        /// Container that owns the context menu, image list and binding source created with it in
        /// InitializeComponent; Dispose releases them through it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Holds the vendors table the grid shows; vendorsBindingSource binds the grid to its
        /// "vendors" member.
        /// </summary>
        private ExpiredVendorsDataSet expiredVendorsDataSet;
        private BindingSource vendorsBindingSource;
        /// <summary>
        /// Fills and updates the vendors table; ClearBeforeFill is true, so each Fill replaces the
        /// rows instead of appending to them.
        /// </summary>
        private ExpiredVendorsDataSetTableAdapters.vendorsTableAdapter vendorsTableAdapter;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel2;
        private ButtonX buttonClose;

        public VendorReportForm()
		{
			InitializeComponent();

            // Must follow InitializeComponent, because initializeGrid reads grdExpired and
            // grdExpiredImages, which are created there and are null before it.
            initializeGrid();
		}

        /// <summary>
        /// The SuperGrid builds the editor with EditorParams as constructor arguments, so this
        /// array must match ImageCellEditor's constructor in order and type.
        /// </summary>
        private void initializeGrid()
        {
            // Finds the column by the Name set on gridColumn12, so renaming that column in the
            // designer breaks this lookup.
            DevComponents.DotNetBar.SuperGrid.GridColumn column = grdExpired.PrimaryGrid.Columns["ImageColumn"];
            // Replaces the GridImageEditControl editor type assigned to this column in
            // InitializeComponent.
            column.EditorType = typeof(ImageCellEditor);
            column.EditorParams = new object[] { grdExpiredImages, DevComponents.DotNetBar.SuperGrid.ImageSizeMode.Zoom };
        }

        /// <summary>
        /// Reset to false on each Status click and then copied from FFLNumberDialog; when true,
        /// EZCheck and the cell writes are skipped but the table is still refilled.
        /// </summary>
        private bool cancelFFL = false;
        /// <summary>
        /// Saves every pending change in the vendors table when the user edits a cell, except while
        /// pbNoChangeAllowed is set.
        /// </summary>
        private void grdExpired_CellValueChanged(object sender, DevComponents.DotNetBar.SuperGrid.GridCellValueChangedEventArgs e)
        {
            if (!pbNoChangeAllowed)
            {
                // Update sends all added, changed and deleted rows of the vendors table to the
                // database, not just the edited cell.
                int rc = vendorsTableAdapter.Update(expiredVendorsDataSet.vendors);
            }
        }

        /// <summary>
        /// Clicking the Status column (index 2) checks the licence number in column 5 (FFLNumber),
        /// runs EZCheck, writes the results into that row, saves, and then reloads the table.
        /// </summary>
        private void grdExpired_CellClick(object sender, DevComponents.DotNetBar.SuperGrid.GridCellClickEventArgs e)
        {
            // Index 2 is status_id, because the hidden id column still counts as index 0 in the
            // order columns are added in InitializeComponent.
            int iColumn = grdExpired.ActiveCell.ColumnIndex;

            if (iColumn.Equals(2))
            {
                // A RowIndex of -1 means the click was not on a data row, so nothing happens.
                if (e.GridCell.GridRow.RowIndex != -1)
                {
                    int rowIdx = e.GridCell.GridRow.RowIndex;
                    // Convert.ToString turns a null cell into an empty string, and Split then
                    // gives a single empty part.
                    string fflNumber = Convert.ToString(grdExpired.GetCell(rowIdx, 5).Value);

                    // A well-formed number splits into six parts; for example,
                    // "1-23-456-78-9A-12345" gives "1", "23", "456", "78", "9A", "12345". With
                    // fewer than six parts, the rebuild below throws and the catch handles it. Any
                    // parts after the sixth are dropped.
                    string[] fflNum = fflNumber.Split('-');

                    // Cleared here so a cancel from an earlier click does not carry over to this
                    // one.
                    cancelFFL = false;
                    try
                    {
                        // Only the licensed path validates the number. The unlicensed path goes
                        // straight to the rebuild, so a malformed number reaches the catch only
                        // when it has fewer than six parts.
                        if (TelvoLio.Licensing.LicenseController.TelvoLioLicense().ValidateEZCheck())
                        {
                            // An empty or badly formed number opens FFLNumberDialog so the user
                            // can correct it. Whatever text the dialog leaves becomes the number
                            // passed to EZCheck.
                            if (!isValidFFLNumber(Convert.ToString(grdExpired.GetCell(rowIdx, 5).Value)) || (Convert.ToString(grdExpired.GetCell(rowIdx, 5).Value) == ""))
                            {
                                // The dialog is disposed when the using block ends, so its text
                                // and cancelFFL flag are read inside it.
                                using (FFLNumberDialog ffLNumberDialog = new FFLNumberDialog())
                                {
                                    ffLNumberDialog.existingFFL = Convert.ToString(grdExpired.GetCell(rowIdx, 5).Value);
                                    System.Windows.Forms.DialogResult dialogResult = ffLNumberDialog.ShowDialog();
                                    // The text box is read whatever ShowDialog returns; only the
                                    // dialog's cancelFFL field decides whether EZCheck runs.
                                    fflNumber = ffLNumberDialog.textBoxXFFLNumber.Text.Trim();
                                    cancelFFL = ffLNumberDialog.cancelFFL;
                                }
                            }
                            else
                            {
                                // Rebuilds the number from the first six parts. A valid number
                                // comes back unchanged.
                                string[] fflNumbers = new string[] { fflNum[0], "-", fflNum[1], "-", fflNum[2], "-", fflNum[3], "-", fflNum[4], "-", fflNum[5] };
                                fflNumber = string.Concat(fflNumbers);
                            }
                        }

                        else
                        {
                            // Unlicensed numbers are passed on without a format check. For
                            // example, "1-23-456-78-A9-12345" comes back unchanged, while "1-23"
                            // has two parts, so fflNum[2] throws IndexOutOfRangeException.
                            string[] fflNumbers = new string[] { fflNum[0], "-", fflNum[1], "-", fflNum[2], "-", fflNum[3], "-", fflNum[4], "-", fflNum[5] };
                            fflNumber = string.Concat(fflNumbers);
                        }
                    }
                    catch
                    {
                        // This return comes before pbNoChangeAllowed is set, so the flag is never
                        // left true on this path.
                        fflNumber = Convert.ToString(grdExpired.GetCell(rowIdx, 5).Value);
                        // On Yes, processing continues with fflNumber set to the raw cell text; on
                        // No, the row and the table are left as they are.
                        DialogResult result = MessageBox.Show(string.Concat("There is a problem with the FFL Number ", fflNumber,
                            ". Click Yes to continue printing without changing the FFL Number. Click No to correct the FFL number."),
                            "FFL Number Problem",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    // From here until the flag is cleared, the cell writes below do not trigger a
                    // save each.
                    pbNoChangeAllowed = true;
                    // A cancelled dialog skips the lookup and writes but still falls through to
                    // the reload below.
                    if (!cancelFFL)
                    {

                        try
                        {
                            // EZCheck receives the licence result; the using block disposes it
                            // after its results have been copied into the row.
                            using (EZCheck ez = new EZCheck(TelvoLio.Licensing.LicenseController.TelvoLioLicense().ValidateEZCheck()))
                            {
                                ez.PrintReport = true;
                                ez.FFLNumber = fflNumber;
                                System.Windows.Forms.DialogResult dialogResult = ez.ShowDialog();

                                // ToShortDateString uses the current culture's short date pattern,
                                // so the stored EndDate text depends on the machine's regional
                                // settings.
                                string expDate = ez.ExpDate.ToShortDateString();

                                // Target columns by index are: 6 EndDate, 10 confirmationdate, 1
                                // VendorName, 3 address, 4 Zipcode, 5 FFLNumber. Reordering the
                                // grid columns changes these.
                                grdExpired.GetCell(rowIdx, 6).Value = expDate;
                                // The confirmation date is the local time at which the check
                                // finished.
                                grdExpired.GetCell(rowIdx, 10).Value = DateTime.Now;
                                // When there is a trade name it takes the place of the vendor
                                // name. string.Concat turns a null into an empty string, so Trim
                                // cannot throw here.
                                grdExpired.GetCell(rowIdx, 1).Value = string.IsNullOrEmpty(ez.TradeName) ? string.Concat(ez.VendorName).Trim() : string.Concat(ez.TradeName).Trim();
                                grdExpired.GetCell(rowIdx, 3).Value = string.Concat(ez.VendorStreetAddress).Trim();
                                // The zip code is stored as EZCheck returns it, without the
                                // trimming applied to name and address.
                                grdExpired.GetCell(rowIdx, 4).Value = ez.VendorZipCode;
                                // Writing fflNumber back stores any correction made in
                                // FFLNumberDialog or by the rebuild.
                                grdExpired.GetCell(rowIdx, 5).Value = fflNumber;

                                // This is the one save for all the cell writes above.
                                int rc = vendorsTableAdapter.Update(expiredVendorsDataSet.vendors);
                            }
                        }

                        catch
                        {
                            // This catch covers failures from EZCheck and from Update. On Yes,
                            // execution continues to the reload below, which clears
                            // pbNoChangeAllowed. On No, the flag is cleared and the reload is
                            // skipped so the row keeps its values for correction.
                            DialogResult result = MessageBox.Show("There is a problem with the FFL Number, would you like to continue printing or would you like to correct the problem?\r\n\r\nClick Yes to continue printing without changing the FFL Number. Click No to correct the FFL number.",
                                "FFL Number Problem",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2);
                            if (result != DialogResult.Yes)
                            {
                                pbNoChangeAllowed = false;
                                return;
                            }
                        }
                    }
                    // Re-fresh the vendor data from the database
                    int rcFill = vendorsTableAdapter.Fill(expiredVendorsDataSet.vendors);
                    // Activates whichever row now sits at the clicked row's index after the
                    // reload.
                    bool rowActivated = grdExpired.PrimaryGrid.SetActiveRow(grdExpired.PrimaryGrid.GetRowFromIndex(rowIdx));
                    // The flag is cleared only after the reload and row activation, so the
                    // value-changed handler cannot save during either of them.
                    pbNoChangeAllowed = false;
                }
            }
        }

        /// <summary>
        /// The panels stay hidden until Shown, so the grid is not drawn while the data is still
        /// filling.
        /// </summary>
        private void VendorReportForm_Load(object sender, EventArgs e)
        {
            // Hiding both panels before Fill keeps the partly bound grid off screen until Shown
            // makes them visible again.
            panelDataGrid.Visible = false;
            panelTop.Visible = false;

            // Fill loads the vendors table through the table adapter before the form first
            // appears.
            int rc = vendorsTableAdapter.Fill(expiredVendorsDataSet.vendors);
        }

        private void VendorReportForm_Shown(object sender, EventArgs e)
        {
            // Shown runs after Load has finished, so the grid becomes visible only with its data
            // already filled.
            panelDataGrid.Visible = true;
            panelTop.Visible = true;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not when called from the
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private DevComponents.DotNetBar.PanelEx panelDataGrid;
        private DevComponents.DotNetBar.PanelEx panelTop;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl grdExpired;
        private System.Windows.Forms.ImageList grdExpiredImages;
        private DevComponents.DotNetBar.Controls.ReflectionImage reflectionImageClose;
        private DevComponents.DotNetBar.Controls.ReflectionImage reflectionToolPrint;
        private DevComponents.DotNetBar.Controls.ReflectionImage reflectionHelp;
        /// <summary>
        /// Twelve designer columns; their Columns.Add order fixes the indexes used by the click
        /// handler: id 0, VendorName 1, status_id 2, address 3, Zipcode 4, FFLNumber 5, EndDate 6,
        /// csv 7, BatchId 8, AddedDate 9, confirmationdate 10, ImageColumn 11.
        /// </summary>
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn1;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn2;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn3;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn4;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn5;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn6;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn7;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn8;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn9;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn10;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn11;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn12;
        private ContextMenuStrip contextEZCheck;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem updateToolStripMenuItem;

        /// <summary>
        /// Builds the controls, columns and data components and wires Load, Shown, HelpRequested,
        /// CellClick, CellValueChanged and the Close button click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VendorReportForm));
            this.panelDataGrid = new DevComponents.DotNetBar.PanelEx();
            this.panelTop = new DevComponents.DotNetBar.PanelEx();
            this.reflectionImageClose = new DevComponents.DotNetBar.Controls.ReflectionImage();
            this.reflectionToolPrint = new DevComponents.DotNetBar.Controls.ReflectionImage();
            this.reflectionHelp = new DevComponents.DotNetBar.Controls.ReflectionImage();
            this.grdExpired = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.gridColumn1 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn2 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn3 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn4 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn5 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn6 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn7 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn8 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn9 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn10 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn11 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn12 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.contextEZCheck = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grdExpiredImages = new System.Windows.Forms.ImageList(this.components);
            this.vendorsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.expiredVendorsDataSet = new TelvoLio.Reports.ExpiredVendorsDataSet();
            this.vendorsTableAdapter = new TelvoLio.Reports.ExpiredVendorsDataSetTableAdapters.vendorsTableAdapter();
            this.reflectionLabel2 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.buttonClose = new DevComponents.DotNetBar.ButtonX();
            this.contextEZCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vendorsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expiredVendorsDataSet)).BeginInit();
            this.panelTop.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDataGrid.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDataGrid.Controls.Add(this.grdExpired);
            this.panelDataGrid.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataGrid.Location = new System.Drawing.Point(0, 268);
            this.panelDataGrid.Name = "panelDataGrid";
            this.panelDataGrid.Size = new System.Drawing.Size(1282, 1);
            this.panelDataGrid.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDataGrid.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDataGrid.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDataGrid.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelDataGrid.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDataGrid.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDataGrid.Style.GradientAngle = 90;
            this.panelDataGrid.TabIndex = 32;
            // 
            // panelTop
            // 
            this.panelTop.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelTop.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelTop.Controls.Add(this.reflectionToolPrint);
            this.panelTop.Controls.Add(this.reflectionImageClose);
            this.panelTop.Controls.Add(this.reflectionHelp);
            this.panelTop.Controls.Add(this.reflectionLabel2);
            this.panelTop.Controls.Add(this.buttonClose);
            this.panelTop.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1282, 268);
            this.panelTop.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelTop.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelTop.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelTop.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelTop.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelTop.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelTop.Style.GradientAngle = 90;
            this.panelTop.TabIndex = 31;
            // 
            // reflectionImageClose
            // 
            this.reflectionImageClose.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.reflectionImageClose.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionImageClose.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.reflectionImageClose.Image = ((System.Drawing.Image)(resources.GetObject("reflectionImageClose.Image")));
            this.reflectionImageClose.Location = new System.Drawing.Point(28, 75);
            this.reflectionImageClose.Name = "reflectionImageClose";
            this.reflectionImageClose.Size = new System.Drawing.Size(140, 150);
            this.reflectionImageClose.TabIndex = 28;
            // 
            // reflectionToolPrint
            // 
            this.reflectionToolPrint.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.reflectionToolPrint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionToolPrint.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.reflectionToolPrint.Image = ((System.Drawing.Image)(resources.GetObject("reflectionToolPrint.Image")));
            this.reflectionToolPrint.Location = new System.Drawing.Point(462, 75);
            this.reflectionToolPrint.Name = "reflectionToolPrint";
            this.reflectionToolPrint.Size = new System.Drawing.Size(140, 150);
            this.reflectionToolPrint.TabIndex = 29;
            // 
            // reflectionHelp
            // 
            this.reflectionHelp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.reflectionHelp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionHelp.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.reflectionHelp.Image = ((System.Drawing.Image)(resources.GetObject("reflectionHelp.Image")));
            this.reflectionHelp.Location = new System.Drawing.Point(889, 75);
            this.reflectionHelp.Name = "reflectionHelp";
            this.reflectionHelp.Size = new System.Drawing.Size(140, 150);
            this.reflectionHelp.TabIndex = 30;
            // 
            // grdExpired
            // 
            this.grdExpired.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdExpired.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.grdExpired.Text = "gridData";
            this.grdExpired.Location = new System.Drawing.Point(2, 281);
            this.grdExpired.Name = "grdExpired";
            this.grdExpired.PrimaryGrid.Columns.Add(this.gridColumn1);
            this.grdExpired.PrimaryGrid.Columns.Add(this.gridColumn2);
            this.grdExpired.PrimaryGrid.Columns.Add(this.gridColumn3);
            this.grdExpired.PrimaryGrid.Columns.Add(this.gridColumn4);
            this.grdExpired.PrimaryGrid.Columns.Add(this.gridColumn5);
            this.grdExpired.PrimaryGrid.Columns.Add(this.gridColumn6);
            this.grdExpired.PrimaryGrid.Columns.Add(this.gridColumn7);
            this.grdExpired.PrimaryGrid.Columns.Add(this.gridColumn8);
            this.grdExpired.PrimaryGrid.Columns.Add(this.gridColumn9);
            this.grdExpired.PrimaryGrid.Columns.Add(this.gridColumn10);
            this.grdExpired.PrimaryGrid.Columns.Add(this.gridColumn11);
            this.grdExpired.PrimaryGrid.Columns.Add(this.gridColumn12);
            this.grdExpired.PrimaryGrid.DataSource = this.vendorsBindingSource;
            this.grdExpired.PrimaryGrid.DefaultRowHeight = 40;
            this.grdExpired.Size = new System.Drawing.Size(1280, 525);
            this.grdExpired.TabIndex = 1;
            this.grdExpired.CellClick += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellClickEventArgs>(this.grdExpired_CellClick);
            this.grdExpired.CellValueChanged += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellValueChangedEventArgs>(this.grdExpired_CellValueChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.DataPropertyName = "id";
            this.gridColumn1.Name = "id";
            this.gridColumn1.Visible = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn2.DataPropertyName = "VendorName";
            this.gridColumn2.FillWeight = 150;
            this.gridColumn2.HeaderText = "Vendor Name";
            this.gridColumn2.MinimumWidth = 50;
            this.gridColumn2.Name = "VendorName";
            this.gridColumn2.ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            this.gridColumn2.Width = 380;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn3.DataPropertyName = "status_id";
            this.gridColumn3.FillWeight = 50;
            this.gridColumn3.HeaderText = "Status";
            this.gridColumn3.MinimumWidth = 50;
            this.gridColumn3.Name = "status_id";
            this.gridColumn3.ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            this.gridColumn3.Width = 100;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn4.DataPropertyName = "address";
            this.gridColumn4.FillWeight = 150;
            this.gridColumn4.HeaderText = "Address";
            this.gridColumn4.MinimumWidth = 100;
            this.gridColumn4.Name = "address";
            this.gridColumn4.ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            this.gridColumn4.Width = 419;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn5.DataPropertyName = "Zipcode";
            this.gridColumn5.FillWeight = 50;
            this.gridColumn5.HeaderText = "Zip Code";
            this.gridColumn5.MinimumWidth = 50;
            this.gridColumn5.Name = "Zipcode";
            this.gridColumn5.ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            this.gridColumn5.Width = 95;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn6.DataPropertyName = "FFLNumber";
            this.gridColumn6.FillWeight = 80;
            this.gridColumn6.HeaderText = "FFL Number";
            this.gridColumn6.MinimumWidth = 50;
            this.gridColumn6.Name = "FFLNumber";
            this.gridColumn6.ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            this.gridColumn6.Width = 150;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn7.DataPropertyName = "EndDate";
            this.gridColumn7.FillWeight = 70;
            this.gridColumn7.HeaderText = "Expiration Date";
            this.gridColumn7.MinimumWidth = 100;
            this.gridColumn7.Name = "EndDate";
            this.gridColumn7.ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            this.gridColumn7.Width = 180;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn8.DataPropertyName = "csv";
            this.gridColumn8.FillWeight = 60;
            this.gridColumn8.HeaderText = "CSV";
            this.gridColumn8.MinimumWidth = 50;
            this.gridColumn8.Name = "csv";
            this.gridColumn8.ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn9.DataPropertyName = "BatchId";
            this.gridColumn9.FillWeight = 50;
            this.gridColumn9.HeaderText = "Batch Id";
            this.gridColumn9.MinimumWidth = 100;
            this.gridColumn9.Name = "BatchId";
            this.gridColumn9.ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            this.gridColumn9.Width = 128;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn10.DataPropertyName = "AddedDate";
            this.gridColumn10.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDateTimeInputEditControl);
            this.gridColumn10.FillWeight = 70;
            this.gridColumn10.HeaderText = "Added Date";
            this.gridColumn10.MinimumWidth = 100;
            this.gridColumn10.Name = "AddedDate";
            this.gridColumn10.ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            this.gridColumn10.Width = 129;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn11.DataPropertyName = "confirmationdate";
            this.gridColumn11.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDateTimeInputEditControl);
            this.gridColumn11.FillWeight = 70;
            this.gridColumn11.HeaderText = "Confirmation Date";
            this.gridColumn11.MinimumWidth = 100;
            this.gridColumn11.Name = "confirmationdate";
            this.gridColumn11.ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            this.gridColumn11.Width = 139;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn12.DataPropertyName = "ImageColumn";
            this.gridColumn12.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridImageEditControl);
            this.gridColumn12.FillWeight = 30;
            this.gridColumn12.HeaderText = "ImageColumn";
            this.gridColumn12.MinimumWidth = 40;
            this.gridColumn12.Name = "ImageColumn";
            this.gridColumn12.ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            this.gridColumn12.Width = 40;
            // 
            // contextEZCheck
            // 
            this.contextEZCheck.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateToolStripMenuItem,
            this.openToolStripMenuItem});
            this.contextEZCheck.Name = "contextEZCheck";
            this.contextEZCheck.Size = new System.Drawing.Size(218, 100);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("updateToolStripMenuItem.Image")));
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(217, 48);
            this.updateToolStripMenuItem.Text = "Update";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(217, 48);
            this.openToolStripMenuItem.Text = "Write Report(s)";
            // 
            // grdExpiredImages
            // 
            this.grdExpiredImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("grdExpiredImages.ImageStream")));
            this.grdExpiredImages.TransparentColor = System.Drawing.Color.Transparent;
            this.grdExpiredImages.Images.SetKeyName(0, "140-xyl (12).png");
            this.grdExpiredImages.Images.SetKeyName(1, "140-xyl (13).png");
            // 
            // vendorsBindingSource
            // 
            this.vendorsBindingSource.DataMember = "vendors";
            this.vendorsBindingSource.DataSource = this.expiredVendorsDataSet;
            // 
            // expiredVendorsDataSet
            // 
            this.expiredVendorsDataSet.DataSetName = "ExpiredVendorsDataSet";
            this.expiredVendorsDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // vendorsTableAdapter
            // 
            this.vendorsTableAdapter.ClearBeforeFill = true;
            // 
            // reflectionLabel2
            // 
            this.reflectionLabel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.reflectionLabel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionLabel2.Location = new System.Drawing.Point(390, 11);
            this.reflectionLabel2.Name = "reflectionLabel2";
            this.reflectionLabel2.Size = new System.Drawing.Size(529, 40);
            this.reflectionLabel2.TabIndex = 44;
            this.reflectionLabel2.TabStop = false;
            this.reflectionLabel2.Text = resources.GetString("reflectionLabel2.Text");
            // 
            // buttonClose
            // 
            this.buttonClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonClose.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonClose.Location = new System.Drawing.Point(638, 74);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(140, 150);
            this.buttonClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.buttonClose.TabIndex = 31;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // VendorReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(19F, 34F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1282, 804);
            this.Controls.Add(this.panelDataGrid);
            this.Controls.Add(this.panelTop);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VendorReportForm";
            this.TitleText = "Vendor Expiration";
            this.Text = "FFL Vendor Expiration";
            this.Load += new System.EventHandler(this.VendorReportForm_Load);
            this.Shown += new System.EventHandler(this.VendorReportForm_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.VendorReportForm_HelpRequested);
            this.contextEZCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vendorsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expiredVendorsDataSet)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private DBConnect dbCon = new DBConnect("data source=192.168.0.66, 58130;initial catalog=telvolio;uid=app_user;password=<password>;");

        /// <summary>
        /// Reuses an open help window found by its title "FFL Tools Help", and otherwise shows the
        /// new one. Restoring, raising and focusing the window brings back a minimised or hidden
        /// help window.
        /// </summary>
        private void VendorReportForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // A fresh HelpForm is created first and used only when no open form has the help
            // title.
            TelvoLio.WebHelp.HelpForm help = new TelvoLio.WebHelp.HelpForm();
            foreach (Form f in Application.OpenForms)
            {
                // Matching is by exact window text, so a help window with a changed title is not
                // reused.
                if (f.Text == "FFL Tools Help")
                {
                    help = f as TelvoLio.WebHelp.HelpForm;
                    break;
                }
            }

            // The topic is set before Show, so a reused window switches to this form's page too.
            help.ShowHelpTopic("vendorexpiration.htm");
            help.Show();
            help.WindowState = FormWindowState.Normal;
            help.BringToFront();
            help.Activate();
            help.Focus();
        }

        /// <summary>
        /// Validates the dash-separated format. With the EZCheck licence, the fifth group must be a
        /// digit followed by an uppercase letter; otherwise it can be any two digits or uppercase
        /// letters. For example, "1-23-456-78-9A-12345" passes both checks, while
        /// "1-23-456-78-A9-12345" passes only the unlicensed one. Lowercase letters always fail.
        /// </summary>
        private bool isValidFFLNumber(string fflNumber)
        {
            // The licence is checked on every call, so the accepted pattern follows the current
            // licence state.
            if (TelvoLio.Licensing.LicenseController.TelvoLioLicense().ValidateEZCheck())
            {
                // The anchors require the whole string to match, so surrounding spaces fail; for
                // example, " 1-23-456-78-9A-12345" is rejected here, though FFLNumberDialog's text
                // is trimmed.
                return new Regex(@"^\d-\d{2}-\d{3}-\d{2}-\d[A-Z]-\d{5}$").Match(fflNumber).Success;
            }
            return new Regex(@"^\d-\d{2}-\d{3}-\d{2}-[0-9A-Z]{2}-\d{5}$").Match(fflNumber).Success;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Image editor for ImageColumn that takes its image list and size mode from EditorParams.
        /// </summary>
        private class ImageCellEditor : DevComponents.DotNetBar.SuperGrid.GridImageEditControl
        {
            public ImageCellEditor(ImageList imageList, DevComponents.DotNetBar.SuperGrid.ImageSizeMode sizeMode)
            {
                // The list is the form's grdExpiredImages, which holds two images keyed by their
                // file names.
                ImageList = imageList;
                ImageSizeMode = sizeMode;
            }
        }
    }
}
