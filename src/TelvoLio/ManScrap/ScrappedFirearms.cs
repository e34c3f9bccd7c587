/*
 * A DotNetBar office form that lists scrapped firearm records in a grid and lets the user search,
 * clear criteria and open one record in a dialog. Records are loaded through
 * SqlDataAccess.FillPagedTable into _dtLocal, which is then bound as the grid's DataSource. The
 * refresh button, the double-click dialog and the clear-field button all work on that one shared
 * table. A double-click first replaces _dtLocal with a table for the clicked record, shows the
 * dialog, then reloads the list so the grid is bound to a full table again.
 */
namespace TelvoLio.ManScrap
{
    using System;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using global::DataAccess;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using TelvoLio.Utility;

    public partial class ScrappedFirearms : OfficeForm
    {
        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataGridViewX DataGridViewX1;
        private DataGridViewTextBoxColumn localRecordID;
        private DataGridViewTextBoxColumn localManufacturer;
        private DataGridViewTextBoxColumn localImporter;
        private DataGridViewTextBoxColumn localModel;
        private DataGridViewTextBoxColumn localCaliber;
        private DataGridViewTextBoxColumn localFrameSerial;
        private DataGridViewTextBoxColumn localBarrelSerial;
        private DataGridViewTextBoxColumn localSlideSerial;
        private DataGridViewTextBoxColumn localPartsKit;
        private DataGridViewTextBoxColumn localPartsKitDescription;
        private DataGridViewTextBoxColumn localPartsKitSerial;
        private DataGridViewTextBoxColumn localPartsKitQuantity;
        private DataGridViewTextBoxColumn localPartsKitUnit;
        private DataGridViewCheckBoxColumn localMD;
        private DataGridViewCheckBoxColumn localOL;
        private DataGridViewCheckBoxColumn localCurioRelic;
        private DataGridViewTextBoxColumn localType;
        private DataGridViewTextBoxColumn localSubType;
        private DataGridViewCheckBoxColumn localNonPossessable;
        private DataGridViewTextBoxColumn localAcquireDate;
        private DataGridViewTextBoxColumn localSoldDate;
        private DataGridViewTextBoxColumn localUnitCost;
        private DataGridViewTextBoxColumn localUnitRetail;
        private DataGridViewTextBoxColumn localInboundTransaction;
        private DataGridViewTextBoxColumn localSoldBy;
        private DataGridViewTextBoxColumn localSoldName;
        private DataGridViewTextBoxColumn localSoldAddress;
        private DataGridViewTextBoxColumn localSoldCity;
        private DataGridViewTextBoxColumn localSoldState;
        private DataGridViewTextBoxColumn localSoldZipCode;
        private DataGridViewTextBoxColumn localSoldDOB;
        private DataGridViewTextBoxColumn localSoldID;
        private DataGridViewTextBoxColumn localSoldType;
        private DataGridViewTextBoxColumn localSoldNumber;
        private DataGridViewTextBoxColumn localSoldIssuer;
        private DataGridViewTextBoxColumn localExpiresDate;
        private DataGridViewTextBoxColumn localEZID;
        private DataGridViewTextBoxColumn localBarcode;
        private DataGridViewTextBoxColumn localUserComment;
        private DataGridViewCheckBoxColumn HasLE;
        private DataGridViewCheckBoxColumn HasMilitary;
        private DataGridViewCheckBoxColumn HasFirstResponder;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.TableLayoutPanel tblSearchCriteria;
        private ButtonX btnRefreshData;
        private TelvoLio.Controls.TextBoxBase txtCriteria1;
        private TelvoLio.Controls.TextBoxBase txtCriteria2;
        private TelvoLio.Controls.TextBoxBase txtCriteria3;
        private TelvoLio.Controls.TextBoxBase txtCriteria4;
        private TelvoLio.Controls.TextBoxBase txtCriteria5;
        private TelvoLio.Controls.TextBoxBase txtCriteria6;
        private TelvoLio.Controls.TextBoxBase txtCriteria7;
        private TelvoLio.Controls.TextBoxBase txtCriteria8;
        private TelvoLio.Controls.TextBoxBase txtCriteria9;
        private TelvoLio.Controls.TextBoxBase txtCriteria10;
        private TelvoLio.Controls.TextBoxBase txtCriteria11;
        /// <summary>
        /// Shared result table; each load replaces the instance, so a RowFilter set on its
        /// DefaultView lasts only until the next reload.
        /// </summary>
        private System.Data.DataTable _dtLocal = new System.Data.DataTable();
        private SqlDataAccess DisposalRecords = new SqlDataAccess();
        /// <summary>
        /// Path of the data file under Utility.DataFolder; it forms the start of every command
        /// string passed to FillPagedTable.
        /// </summary>
        private string _ffldata = System.IO.Path.Combine(Utility.DataFolder, "TheBook.accdb");
        private string _firearms = string.Empty;

        public ScrappedFirearms(Int32 _userID)
        {
            // The user ID goes into a static holder before the controls are built, so it is shared
            // with code outside this form.
            SharedHolder03.UserID = _userID;
            InitializeComponent();
        }

        private void btnRefreshData_Click(object sender, EventArgs e)
        {
            ReloadFirearmData();
        }

        private void DataGridViewX1_Sorted(object sender, EventArgs e)
        {
            // The guard keeps an empty grid from throwing on Rows[0]; after a sort, the first row
            // is deselected.
            if (DataGridViewX1.RowCount > 0)
            {
                DataGridViewX1.Rows[0].Selected = false;
            }
        }

        private void ReloadFirearmData()
        {
            // The command is the data file path followed by a filter for rows whose About value is
            // not null.
            string cmd = string.Concat(_ffldata, " where About is not null");
            // Fixed arguments of 1 and 1 and empty strings are passed; the returned table replaces
            // _dtLocal before it is bound.
            _dtLocal = DisposalRecords.FillPagedTable(cmd, 1, 1, string.Empty, string.Empty, false);
            DataGridViewX1.DataSource = _dtLocal;
        }

        private void ScrappedFirearms_HelpButtonClicked(object sender, HelpEventArgs e)
        {
            // Help text is looked up by the form's Name, so renaming the form changes which entry
            // is shown.
            Utility.ShowHelpString(this.Name);
        }

        private void btnClearFields_Click(object sender, EventArgs e)
        {
            int criteriaCount = 0;
            StringBuilder _clearFields = new StringBuilder();
            // Only direct children of tblSearchCriteria are walked; text boxes in nested
            // containers are not reached.
            foreach (Control control in tblSearchCriteria.Controls)
            {
                if (control is System.Windows.Forms.TextBoxBase)
                {
                    // Empty boxes add nothing; each filled box adds one statement built from the
                    // control's Name as the column and its Text as the ID.
                    if (!string.IsNullOrEmpty(control.Text))
                    {
                        if (criteriaCount == 0)
                        {
                            _clearFields.Append(string.Format(@"UPDATE ScrapBook SET [{0}] = NULL WHERE ID = {1};", control.Name, control.Text));

                            criteriaCount += 1;
                        }
                        else
                        {
                            _clearFields.Append(string.Format(@"UPDATE ScrapBook SET [{0}] = NULL WHERE ID = {1};", control.Name, control.Text));

                            criteriaCount += 1;
                        }
                    }
                }
            }

            // The joined text of every statement replaces any earlier RowFilter on the current
            // table's default view.
            _dtLocal.DefaultView.RowFilter = _clearFields.ToString();
        }

        /// <summary>
        /// The handler clears whichever text box raised the event, so it must only be wired to
        /// text-box events.
        /// </summary>
        private void btnClearText_Click(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.TextBoxBase).Text = string.Empty;
        }

        private void btnClearBulkText_Click(object sender, EventArgs e)
        {
            // Every text box directly inside tblSearchCriteria is emptied, whether or not it had
            // text.
            foreach (Control control in tblSearchCriteria.Controls)
            {
                if (control is System.Windows.Forms.TextBoxBase)
                {
                    ((System.Windows.Forms.TextBoxBase)control).Text = string.Empty;
                }
            }
        }

        private void DataGridViewX1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives RowIndex -1, so it is ignored here before any row is read.
            if (e.RowIndex < 0)
            {
                return;
            }

            string cmd = string.Concat(_ffldata, " where [RecordID] is not null");
            // The clicked row's RecordID cell is turned into an int and passed as the second
            // argument; a null cell throws on ToString and a non-numeric value throws in
            // Convert.ToInt32.
            _dtLocal = DisposalRecords.FillPagedTable(cmd, Convert.ToInt32(DataGridViewX1.Rows[e.RowIndex].Cells["RecordID"].Value.ToString()), 1, string.Empty, string.Empty, false);
            // The dialog is modal, so the reload below waits until it closes.
            DialogResult r = Singleton035.Create("Scrapped Firearm", _dtLocal, string.Empty, SingletonHolder0252.Create()).ShowDialog();

            // Reloading after the dialog closes shows any changes made there and rebinds the grid
            // to a full list instead of the single-record table.
            ReloadFirearmData();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
