/*
 * Lists firearms consignments in one grid and, for the consignment picked by click or key, the
 * in-stock inventory items tied to it in a second grid. On load the FFL_ID column of the
 * consignment grid becomes an image column backed by the form's image list, and then the grid data
 * is loaded. LoadConsignments fills the consignment grid and a table of referenced FFL records,
 * and PopulateFirearms refills the item grid. Both first release the tables they held before, so
 * repeated calls replace rather than pile up data. Click, key and double-click handlers share
 * currentRow, which records the row the user last acted on.
 */
using DevComponents.DotNetBar.SuperGrid;
using TelvoLio.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TelvoLio.Consignment
{
    public partial class ConsignmentManager : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Backs the consignment grid; replaced, after the old one is released, on every
        /// LoadConsignments call.
        /// </summary>
        System.Data.DataTable consignmentsTable;
        /// <summary>
        /// Backs the item grid; rebuilt for each selected consignment by PopulateFirearms.
        /// </summary>
        System.Data.DataTable firearmsTable;
        /// <summary>
        /// FFL records referenced by at least one consignment, loaded with the consignments but not
        /// bound to any grid here.
        /// </summary>
        System.Data.DataTable consignmentTable;
        DBConnect dbConnection = new DBConnect(Settings.Default.MSSQLConnect);
        string consignmentFilter = string.Empty;
        string firearmFilter = string.Empty;
        Singletons.CustomerPdfWriter dataHelper = new Singletons.CustomerPdfWriter();
        /// <summary>
        /// Grows by one each time a Select double-click is refused, and is the number shown in that
        /// refusal alert.
        /// </summary>
        long runningTotal = 0;
        private int maxColumn = 0;
        /// <summary>
        /// Row index of the last clicked or active consignment row, shared by the click and key
        /// handlers.
        /// </summary>
        private int currentRow = 0;
        private int columnIndex = 0;
        public string acquireName;
        public string acquireDate;
        /// <summary>
        /// Set only from the constructor argument.
        /// </summary>
        bool openedFromAcquire;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel gridLayoutPanel;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl columnsGridControl;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn1;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn2;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn3;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn4;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn5;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn6;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn7;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn8;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn9;
        private System.Windows.Forms.ImageList rowImageList;
        private DevComponents.DotNetBar.ButtonX actionButton;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn10;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn11;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn12;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn13;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn14;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn15;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn16;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn17;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn18;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn19;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn20;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn21;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem;
        public TelvoLio.Controls.SuperGrid superGridControlConsignments;
        private System.Windows.Forms.TableLayoutPanel buttonLayoutPanel;
        private DevComponents.DotNetBar.ButtonX footerButton1;
        private DevComponents.DotNetBar.ButtonX footerButton2;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem2;

        /// <summary>
        /// The flag is stored before InitializeComponent, so it is already set when designer-wired
        /// events start firing.
        /// </summary>
        public ConsignmentManager(bool FromAcquire = false)
        {
            this.openedFromAcquire = FromAcquire;
            InitializeComponent();
            // Both grids are primed into the same layout panel, the consignment list first and the
            // item grid second.
            Utilities.UIManagement.PrimeContainer(gridLayoutPanel, superGridControlConsignments);
            Utilities.UIManagement.PrimeContainer(gridLayoutPanel, columnsGridControl);
        }

        private void HandleLoad(object sender, EventArgs e)
        {
            ConfigureImageColumn();
            ReloadConsignmentGrid();
        }

        private void HandleEnabledChanged(object sender, EventArgs e)
        {
            // The stored setting is an integer, and any nonzero value means show all; it is
            // applied again on every enabled-state change.
            ApplyShowAll(Settings.Default.CONSIGN_SHOWALL != 0);
        }

        private void HandleHelpRequested(Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            Utilities.UIManagement.ShowHTMLHelp(Name);
        }

        private void ConfigureImageColumn()
        {
            // The column must exist under the key "FFL_ID", or the indexer gives nothing to
            // configure.
            GridColumn gcButton = superGridControlConsignments.PrimaryGrid.Columns["FFL_ID"];
            gcButton.EditorType = typeof(SuperGridImageEditor);
            // The editor takes the row image list and a normal size mode, so the cell value
            // selects an image rather than showing as text.
            gcButton.EditorParams = new object[] { this.rowImageList, DevComponents.DotNetBar.SuperGrid.ImageSizeMode.Normal };
        }

        void LoadConsignments()
        {
            // Errors while releasing the old tables are ignored, so a failed dispose never blocks
            // the reload.
            try
            {
                if (consignmentTable != null)
                {
                    DataSetHelper.DisposeOfDataTable(consignmentTable);
                }
                if (consignmentsTable != null)
                {
                    DataSetHelper.DisposeOfDataTable(consignmentsTable);
                }
            }
            catch
            {
            }
            // The UNION joins consignments that have an FFL_ID with those that have a stuffFFL_ID.
            // Purged rows are left out, and a row meeting both tests appears once, because UNION
            // removes duplicates.
            string CMD = "select Consignor, ConsignDate, LICENSE, Total, AmtPaid, Balance, SalesRep, C.Notes, FFL_ID, C.ID " +
                  "	  from ATF_Consignments C where purged = 0 and FFL_ID is not null UNION " +
                  "select Consignor, ConsignDate, LICENSE, Total, AmtPaid, Balance, SalesRep, C.Notes, FFL_ID, C.ID " +
                  "	   from ATF_Consignments C where purged = 0 and stuffFFL_ID is not null";

            consignmentsTable = dbConnection.ExecuteDataTable(CMD);
            // Binding the new table replaces the grid's old rows with the fresh result.
            superGridControlConsignments.PrimaryGrid.DataSource = consignmentsTable;

            // Get all FFLs that are referenced in the consignments table
            CMD = "	select F.FFL_ID, F.FFL_Num, F.BusinessName, F.Business2, " +
	                     "		   F.Business_Trade_Name, LID2.Description as Business_Legal_Business_Type, F.A_Street, " +
	                     "		   LID1.Description as A_State, F.A_City, F.A_County, F.A_ZipCode, " +
	                     "			isnull(A.AreaCodePhone, '') + ' ' + F.Ph as Phone, " +
	                     "			isnull(A.AreaCodeFAX, '') + ' ' + F.Fax as FAX, " +
	                     "			isnull(A.AreaCodeCell, '') + ' ' + F.Ph_Cell as Cell, F.Email, F.Type, " +
                         "          LID3.Description as Type2, F.Contact, F.Contact_Email, " +
                         "          F.Line_Number, F.Mailing_Street, F.Mailing_City, LID4.Description as Mailing_State, " +
                         "          F.Mailing_ZIP, F.Mailing_County, " +
	                     "			isnull(A.AreaCodeMailing, '') + ' ' + F.Mailing_Phone as Mailing_Phone, " +
                         "          F.OutOfBusiness, F.POC_Signing_Execution_Title, F.POC_Sig_Exe_Email, " +
                         "          isnull(A.AreaCodeOutOfBusiness, '') + ' ' + F.OutOfBusiness_Phone as OutOfBusiness_Phone, " +
                         "          case when (exists(select * from ATF_Consignments where ( FFL_ID = F.FFL_ID  or stuffFFL_ID = F.FFL_ID))) " +
                         "            then 'Select ( Click button ) ' " +
                         "            else 'Select ( Click button ) <== PLEASE PLACE FFL INTO CONSIGNMENT.' " +
                         "        end as [Select] " +
                         "        from ATF_FFLs F " +
	                     "            left join area_codes A on A.AreaCode = F.SID " +
	                     "            inner join lookupData LID1 on LID1.ID = F.SID and LID1.ColumnName = 'Mailing_State' " +
	                     "            inner join lookupData LID2 on LID2.ID = F.Legal_Business_Type_ID and LID2.ColumnName = 'Legal_Business_Type_ID' " +
                         "            inner join lookupData LID3 on LID3.ID = f.Type_ID and LID3.ColumnName = 'Type_ID' " +
                         "            inner join lookupData LID4 on LID4.ID = f.Mailing_SID and LID4.ColumnName = 'Mailing_State' " +
                         "        where (exists(select * from ATF_Consignments where ( FFL_ID = F.FFL_ID  or stuffFFL_ID = F.FFL_ID))) " +
	                     "        and F.Purge = 0";

            // The lookup joins are inner joins, so an FFL drops out of this table when its state,
            // business type or type code has no matching lookup row.
            consignmentTable = dbConnection.GetFilterData(CMD, 0, 0, "", "", "");
        }

        /// <summary>
        /// The argument is the consignment ID taken from the selected row; only items that are not
        /// archived or deleted and have a quantity above zero are listed, newest first.
        /// </summary>
        public void PopulateFirearms(int firearm_id)
        {
            try
            {
                // As in LoadConsignments, a failed release of the previous table is ignored.
                if (firearmsTable != null)
                {
                    DataSetHelper.DisposeOfDataTable(firearmsTable);
                }
            }
            catch
            {
            }
            string CMD = "SELECT * FROM tblGunInventory where Archived = 0 and Deleted = 0 and Qty > 0 and Consignment = @firearm_id order by create_date Desc";
            // The ID goes to GetFilterData together with a query that holds the @firearm_id
            // placeholder.
            firearmsTable = dbConnection.GetFilterData(CMD, firearm_id, 0, "", "", "");
            columnsGridControl.PrimaryGrid.DataSource = firearmsTable;
        }

        private void HandleCellDoubleClick(object sender, DevComponents.DotNetBar.SuperGrid.GridCellDoubleClickEventArgs e)
        {
            DevComponents.DotNetBar.SuperGrid.GridRow dgRow = e.GridCell.GridRow;

            // Only double-clicks on the Select column act; all other cells are ignored here.
            if (e.GridCell.GridColumn == superGridControlConsignments.PrimaryGrid.Columns["Select"])
            {
                // A row with no Consignment value is refused: the counter goes up by one and a
                // three-unit alert shows the new count, e.g. the third refusal shows 3.
                if (dgRow.Cells[Constants.ColConsignments.Consignment].Value.GetType() == typeof(DBNull))
                {
                    runningTotal += 1;
                    alert.NewAlert("Value of Selected consigned items: ", runningTotal, 3, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Normal, DevComponents.DotNetBar.Controls.eAlertPosition.TopLeft).Show();
                    return;
                }
                // The unboxing cast needs the Total cell to hold a boxed double, and a zero total
                // is refused the same way as a missing consignment.
                if ((double)dgRow.Cells[Constants.ColConsignments.Total].Value == 0)
                {
                    runningTotal += 1;
                    alert.NewAlert("Value of Selected consigned items: ", runningTotal, 3, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Normal, DevComponents.DotNetBar.Controls.eAlertPosition.TopLeft).Show();
                    return;
                }
                // An accepted row gets the current time in the Select cell and the value 1 in the
                // image-backed FFL_ID cell.
                e.GridCell.Value = DateTime.Now;
                dgRow.Cells["FFL_ID"].Value = 1;
            }
        }

        private void HandleCellClick(object sender, DevComponents.DotNetBar.SuperGrid.GridCellClickEventArgs e)
        {
            DevComponents.DotNetBar.SuperGrid.GridRow dgRow = e.GridCell.GridRow;
            // Keeps the index of the clicked row.
            currentRow = dgRow.RowIndex;

            // The ID cell must hold a boxed int for this cast, and each click reloads the item
            // grid for that consignment.
            PopulateFirearms((int)dgRow[Constants.ColConsignments.ID].Value);
        }

        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            // Any exception here, such as a missing active cell or a cell past the last row, is
            // swallowed, so the key press simply has no effect.
            try
            {
                // Enter starts an edit in the active cell, then moves the active cell down one row
                // in the same column and opens it for editing.
                if (e.KeyData == Keys.Enter)
                {
                    DevComponents.DotNetBar.SuperGrid.GridPanel panel1 = superGridControlConsignments.PrimaryGrid;
                    currentRow = superGridControlConsignments.PrimaryGrid.ActiveCell.RowIndex;
                    columnIndex = superGridControlConsignments.PrimaryGrid.ActiveCell.ColumnIndex;
                    DevComponents.DotNetBar.SuperGrid.GridCell cell1 = panel1.GetCell(columnIndex, currentRow);
                    cell1.BeginEdit(true);
                    // Both branches leave currentRow one past the active row, e.g. row 0 becomes 1
                    // and row 4 becomes 5.
                    if (currentRow == 0)
                    {
                        currentRow = 1;
                    }
                    else
                    {
                        currentRow += 1;
                    }
                    cell1 = panel1.GetCell(columnIndex, currentRow);
                    bool flag1 = panel1.SetActiveCell(cell1);
                    IGridCellEditControl flag2 = cell1.BeginEdit(true);
                }
                else
                {
                    // Any key other than Enter reloads the item grid for whichever consignment row
                    // is active after the key.
                    DevComponents.DotNetBar.SuperGrid.GridRow activeRow = superGridControlConsignments.PrimaryGrid.ActiveRow;
                    currentRow = activeRow.RowIndex;
                    PopulateFirearms((int)activeRow[Constants.ColConsignments.ID].Value);
                }
            }
            catch
            {
            }
        }
    }
}
