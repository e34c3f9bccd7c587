/*
 * Connects a date picker and barcode lookups to database tables through SqlDataAccess, all keyed
 * by a scan id read from the session user row. When the form is shown, it sets the date to now and
 * the include-all box from the user's "receive_all" value, then loads the tables with the date
 * handler detached. TrySearch looks up a barcode for the chosen date and skips barcodes already in
 * processTable. For a new barcode it records the match under scanId, reloads exportTable and
 * rebinds the grid. When the form closes, scanId is handed to ReleaseItem.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Core;
using DevComponents.DotNetBar;
using DataAccess;
using ExtensionMethods = TelvoLio.Utility.ExtensionMethods;
using Session = TelvoLio.Utility.Session;

namespace TelvoLio.OutsideProcesses
{
    public partial class ReceiveOutsideProcessScan : OfficeForm
    {
        private long lastRefreshTicks;
        /// <summary>
        /// Read from column index 2 of the session user row in InitializeScreen, so it stays zero
        /// until the form has been shown.
        /// </summary>
        private int scanId;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel mainLayoutPanel;
        private TableLayoutPanel filterLayoutPanel;
        private LabelX recordCountLabel;
        private LabelX titleLabel;
        private ButtonX searchButton;
        private ButtonX exportButton;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateInput;
        private LabelX dateLabel;
        private LabelX includeAllLabel;
        private LabelX keywordLabel;
        private TelvoLio.Controls.TextBoxBase fileNameBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX includeAllCheckBox;
        private DevComponents.DotNetBar.Controls.DataGridViewX resultGrid;
        private DataGridViewTextBoxColumn ProcessNameColumn;
        private DataGridViewTextBoxColumn ProcessIdColumn;
        private DataGridViewTextBoxColumn ScanDateColumn;
        private DataGridViewTextBoxColumn ScanTimeColumn;
        private DataGridViewTextBoxColumn ScanResultColumn;
        private DataGridViewTextBoxColumn ScanNoteColumn;
        private DataGridViewTextBoxColumn ModulePathColumn;
        private DataGridViewTextBoxColumn ModuleVersionColumn;
        private DataGridViewTextBoxColumn ModuleSizeColumn;
        private DataGridViewTextBoxColumn ModuleHashColumn;
        private DataGridViewTextBoxColumn ModuleSignerColumn;
        private DataGridViewTextBoxColumn ParentProcessColumn;
        private DataGridViewTextBoxColumn WindowTitleColumn;
        private DataGridViewTextBoxColumn WindowClassColumn;
        private DataGridViewTextBoxColumn CommandLineColumn;
        private DataGridViewCheckBoxColumn IsSuspiciousColumn;
        private DataGridViewCheckBoxColumn IsHiddenColumn;
        private DataGridViewCheckBoxColumn IsSignedColumn;
        private DataGridViewTextBoxColumn UserNameColumn;
        private DataGridViewTextBoxColumn SessionIdColumn;
        private DataGridViewCheckBoxColumn IsServiceColumn;
        private DataGridViewTextBoxColumn StartTimeColumn;
        private DataGridViewTextBoxColumn ExitTimeColumn;
        private DataGridViewTextBoxColumn ThreadCountColumn;
        private DataGridViewTextBoxColumn HandleCountColumn;
        private DataGridViewTextBoxColumn MemoryUsageColumn;
        private DataGridViewTextBoxColumn CpuUsageColumn;
        private DataGridViewTextBoxColumn NetworkConnectionColumn;
        private DataGridViewTextBoxColumn LocalAddressColumn;
        private DataGridViewTextBoxColumn RemoteAddressColumn;
        private DataGridViewTextBoxColumn LocalPortColumn;
        private DataGridViewTextBoxColumn RemotePortColumn;
        private DataGridViewTextBoxColumn ProtocolColumn;
        private DataGridViewTextBoxColumn ConnectionStateColumn;
        private DataGridViewTextBoxColumn OwnerColumn;
        private DataGridViewTextBoxColumn FileHashColumn;
        private DataGridViewTextBoxColumn FileSizeColumn;
        private DataGridViewTextBoxColumn FileDateColumn;
        private DataGridViewTextBoxColumn FileOwnerColumn;
        private DataGridViewCheckBoxColumn IsAutoStartColumn;
        private DataGridViewCheckBoxColumn IsDriverColumn;
        private DataGridViewCheckBoxColumn IsElevatedColumn;
        /// <summary>
        /// Holds the rows the session user may receive; TrySearch checks its pro_id values to skip
        /// barcodes already present.
        /// </summary>
        private DataTable processTable = new DataTable();
        private DataTable resultTable = new DataTable();
        /// <summary>
        /// Replaced, not refilled, on each reload, and bound as the grid's data source.
        /// </summary>
        private DataTable exportTable = new DataTable();
        private SqlDataAccess dataService = new SqlDataAccess();
        /// <summary>
        /// Passed as the first argument to every FillPagedTable call.
        /// </summary>
        private string commandText = "outside_process";
        private string lastKeyword = string.Empty;


        //constructor
        public ReceiveOutsideProcessScan(int user_id)
        {
            // The user id goes to the shared Session before the controls are built; the form's
            // later reads of Session.User and Session.UserId follow this call.
            TelvoLio.Utility.Session.UpdateSessionInfo(user_id);
            InitializeComponent();
        }


        // events

        private void OnFormShown(object sender, EventArgs e)
        {
            InitializeScreen();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including when the form was never shown and scanId is still
            // zero.
            dataService.ReleaseItem(this.scanId);
        }

        private void InitializeScreen()
        {
            // Detaching first keeps the assignment below from calling RunScan. Removing a handler
            // that is not attached does nothing, so this is harmless on the first run.
            this.dateInput.ValueChanged -= new EventHandler(this.RunScan);
            this.dateInput.Value = DateTime.Now;
            this.includeAllCheckBox.Checked = TelvoLio.Utility.ExtensionMethods.ConvertToBool(((DataRow)Session.User)["receive_all"]);
            this.recordCountLabel.Text = string.Empty;

            // The column is read by position 2, not by name.
            scanId = TelvoLio.Utility.ExtensionMethods.ConvertToInt32(((DataRow)Session.User)[2]);
            // Must follow the scanId assignment, because LoadResultTable passes scanId to
            // FillPagedTable.
            LoadResultTable();
            this.dateInput.ValueChanged += new EventHandler(this.RunScan);
        }

        private void LoadResultTable()
        {
            this.processTable.Clear();

            // The cleared table is then replaced by a new instance, so other references to the old
            // one see it empty.
            this.processTable = dataService.LoadTable(TelvoLio.Utility.ExtensionMethods.ConvertToBool(((DataRow)Session.User)["receive_all"]), Session.UserId);

            this.resultTable.Clear();
            this.resultTable.Columns.Add("per_id", typeof(int));

            this.exportTable.Clear();
            // Loads the rows already stored under scanId, with page 0 and empty filters.
            this.exportTable = this.dataService.FillPagedTable(this.commandText, this.scanId, 0, string.Empty, string.Empty, false);

            this.resultGrid.DataSource = this.exportTable;
        }

        /// <summary>
        /// Returns true only when the barcode matches at least one row for the selected date and is
        /// not already in processTable.
        /// </summary>
        private bool TrySearch(string Barcode)
        {
            bool Added = false;
            DateTime ProcessDate = this.dateInput.Value;
            // Passes scanId 0 with the barcode and the date text, so the lookup is by barcode and
            // date rather than by scan.
            DataTable dtb = this.dataService.FillPagedTable(this.commandText, 0, 0, Barcode, ProcessDate.ToString(), false);

            if (dtb.Rows.Count >= 1)
            {
                // Single quotes are doubled so the filter expression stays valid, for example A'1
                // becomes 'A''1'. A null barcode is treated as an empty string.
                if (this.processTable.Select("pro_id = '" + (Barcode ?? string.Empty).Replace("'", "''") + "'").Length == 0)
                {

                    BuildScanRow(dtb);


                    // Only the first row's per_id is recorded, even when several rows match.
                    this.dataService.UpdateIdAndValue(this.scanId, TelvoLio.Utility.ExtensionMethods.ConvertToInt32(dtb.Rows[0]["per_id"]));
                    this.exportTable = this.dataService.FillPagedTable(this.commandText, this.scanId, 0, string.Empty, string.Empty, false);
                    this.resultGrid.DataSource = this.exportTable;
                    if (this.exportTable.Rows.Count > 0)
                    {
                        this.resultGrid.Columns[0].Visible = false;
                    }

                    // For example, 1 row gives "Save 1 item.", and 3 rows give "Save 3 items."
                    this.recordCountLabel.Text = this.exportTable.Rows.Count == 1 ? string.Concat("Save ", this.exportTable.Rows.Count, " item.") : string.Concat("Save ", this.exportTable.Rows.Count, " items.");
                    this.exportButton.Visible = (this.exportTable.Rows.Count > 0);

                    Added = true;
                }
            }

            // On false, the grid, label and export button keep their previous state.
            return Added;
        }
    }
}
