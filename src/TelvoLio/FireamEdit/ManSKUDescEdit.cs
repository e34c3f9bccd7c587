/*
 * A WinForms editor that loads rows from the database into a SuperGrid, lets the user edit them,
 * and writes them back. The form's Load handler fills dtGrid through the shared dbF data-access
 * object and binds it to grdSKUDesc. The save button reads the bound table back from the grid and
 * passes it to dbF.UpdateTable. Four bulk-fill buttons each copy one text box's value into the
 * selected cells of one fixed column: NDCNo, SKU2, MDSKU or NDC. Another button clears all column
 * filters.
 */
using System;
using DataAccess;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar;
using TelvoLio.Core;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace TelvoLio.FireamEdit
{
    public partial class ManSKUDescEdit : OfficeForm
    {
        public ManSKUDescEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the table bound to the grid. Load sets it, and the save handler reassigns it from
        /// the grid's DataSource before saving.
        /// </summary>
        DataTable dtGrid = null;

        private System.ComponentModel.IContainer components;
        private PanelEx panelEx2;
        private TableLayoutPanel tableLayoutPanel1;
        private ButtonX btnClearFilters;
        private PanelEx panelEx1;
        private SuperGridControl grdSKUDesc;
        private GridColumn superGridColumn1;
        private GridColumn superGridColumn4;
        private GridColumn superGridColumn5;
        private GridColumn superGridColumn6;
        private GridColumn superGridColumn7;
        private GridColumn superGridColumn8;
        private GridColumn superGridColumn9;
        private GridColumn superGridColumn10;
        private GridColumn superGridColumn11;
        private GridColumn superGridColumn12;
        private GridColumn superGridColumn13;
        private GridColumn superGridColumn14;
        private GridColumn superGridColumn15;
        private GridColumn superGridColumn16;
        private GridColumn superGridColumn17;
        private GridColumn superGridColumn18;
        private GridColumn superGridColumn19;
        private GridColumn superGridColumn20;
        private GridColumn superGridColumn21;
        private GridColumn superGridColumn22;
        private GridColumn superGridColumn23;
        private GridColumn superGridColumn24;
        private GridColumn superGridColumn25;
        private GridColumn superGridColumn26;
        private GridColumn superGridColumn27;
        private GridColumn superGridColumn28;
        private GridColumn superGridColumn29;
        private GridColumn superGridColumn30;
        private GridColumn superGridColumn31;
        private GridColumn superGridColumn32;
        private GridColumn superGridColumn33;
        private GridColumn superGridColumn34;
        private GridColumn superGridColumn35;
        private GridColumn superGridColumn36;
        private GridColumn superGridColumn37;
        private GridColumn superGridColumn38;
        private GridColumn superGridColumn39;
        private GridColumn superGridColumn40;
        private GridColumn superGridColumn41;
        private TableLayoutPanel tableLayoutPanel2;
        private ButtonX buttonX2;
        private TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtKitSKU;
        private ButtonX btnSearchKitSKU;
        private System.Windows.Forms.Panel panel2;
        private ButtonX btnFindNDC;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNDCNo;
        private GridColumn superGridColumn42;
        private GridColumn superGridColumn43;
        private GridColumn superGridColumn44;
        private GridColumn superGridColumn45;
        private GridColumn superGridColumn46;
        private GridColumn superGridColumn47;
        private PanelEx panelEx4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtKitSKU2;
        private ButtonX btnSearchKitSKU2;
        private PanelEx panelEx3;
        private ButtonX btnFindNDC2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNDCNo2;
        /// <summary>
        /// This one instance serves both loading and saving. Load calls ReadCount on it right after
        /// FillPagedTable, so both calls must use the same object.
        /// </summary>
        private SqlDataAccess dbF = new SqlDataAccess();

        /// <summary>
        /// Frees the designer's component container before the base form disposes its own
        /// resources.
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
        /// <summary>
        /// Fills the grid once when the form opens, then resets every column's filter popup.
        /// </summary>
        private void ManSKUDescEdit_Load(object sender, EventArgs e)
        {
            string SQL = "SQL.ManSKUDescription";

            // The query key and paging arguments go to FillPagedTable as given. The returned table
            // becomes the grid's data source on the next line.
            dtGrid = dbF.FillPagedTable(SQL, 1, 5, "", "", true);
            this.grdSKUDesc.PrimaryGrid.DataSource = dtGrid;

            foreach (GridColumn gridCol in this.grdSKUDesc.PrimaryGrid.Columns)
            {
                // ReadCount is read for each column and sets the most items that column's filter
                // popup lists.
                gridCol.FilterPopupMaxItems = dbF.ReadCount();
                // A null filter expression removes any filter, so the grid first shows every
                // loaded row.
                gridCol.FilterExpr = null;
            }
        }

        private void SuperGridControl1_FilterPopupOpening(object sender, EventArgs e)
        {
        }

        private void grdSKUDesc_PlayingSound(object sender, GridPlayingSoundEventArgs e)
        {
            // Cancelling this event stops the grid from playing its sound.
            e.Cancel = true;
        }

        /// <summary>
        /// Saves the user's grid edits back through dbF. The boolean result of UpdateTable is
        /// stored in bSaved.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            // The table is taken from the grid's DataSource, so edits made in the grid cells are
            // the ones saved.
            dtGrid = (DataTable)this.grdSKUDesc.PrimaryGrid.DataSource;
            // The table is named before it is handed to UpdateTable.
            dtGrid.TableName = "ManSKUDescEdit";
            bool bSaved = dbF.UpdateTable(dtGrid);
        }

        /// <summary>
        /// Clears the filter on every column so all loaded rows show again.
        /// </summary>
        private void btnClearFilters_Click(object sender, EventArgs e)
        {
            foreach (GridColumn gridCol in this.grdSKUDesc.PrimaryGrid.Columns)
            {
                gridCol.FilterExpr = null;
            }
        }

        /// <summary>
        /// Copies txtNDCNo's text into each selected cell of the NDCNo column.
        /// </summary>
        private void btnFindNDC_Click(object sender, EventArgs e)
        {
            foreach (GridCell objCell in this.grdSKUDesc.PrimaryGrid.GetSelectedCells())
            {
                // At the first selected cell outside NDCNo, a warning is shown and the loop stops.
                // Cells already visited keep their new value. For example, if two NDCNo cells come
                // before one SKU2 cell, the two are filled and the third is not.
                if (objCell.ColumnIndex != this.grdSKUDesc.PrimaryGrid.Columns["NDCNo"].ColumnIndex)
                {
                    MessageBox.Show("Please select cells in the matching column only.", "SKU Description", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    break;
                }
                objCell.Value = txtNDCNo.Text;
            }
            // The text box is cleared after the loop, whether it ran to the end or stopped at a
            // mismatch.
            txtNDCNo.Text = string.Empty;
        }

        /// <summary>
        /// Same bulk fill as btnFindNDC_Click, but it writes txtKitSKU's text into the SKU2 column.
        /// </summary>
        private void btnSearchKitSKU_Click(object sender, EventArgs e)
        {
            foreach (GridCell objCell in this.grdSKUDesc.PrimaryGrid.GetSelectedCells())
            {
                // A cell outside SKU2 triggers the warning and stops the loop. Cells before it
                // have already been changed.
                if (objCell.ColumnIndex != this.grdSKUDesc.PrimaryGrid.Columns["SKU2"].ColumnIndex)
                {
                    DialogResult result = MessageBox.Show("Please select cells in the matching column only.", "SKU Description", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    break;
                }
                objCell.Value = txtKitSKU.Text;
            }
            txtKitSKU.Text = string.Empty;
        }

        /// <summary>
        /// Same bulk fill, writing txtKitSKU2's text into the MDSKU column.
        /// </summary>
        private void BtnSearchKitSKU2_Click(object sender, EventArgs e)
        {
            foreach (GridCell objCell in this.grdSKUDesc.PrimaryGrid.GetSelectedCells())
            {
                // The loop stops at the first selected cell outside MDSKU, leaving earlier cells
                // filled.
                if (objCell.ColumnIndex != this.grdSKUDesc.PrimaryGrid.Columns["MDSKU"].ColumnIndex)
                {
                    DialogResult result = MessageBox.Show("Please select cells in the matching column only.", "SKU Description", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    break;
                }
                objCell.Value = txtKitSKU2.Text;
            }
            txtKitSKU2.Text = string.Empty;
        }

        /// <summary>
        /// Same bulk fill, writing txtNDCNo2's text into the NDC column. It is a different column
        /// from the NDCNo one used by btnFindNDC_Click.
        /// </summary>
        private void btnFindNDC2_Click(object sender, EventArgs e)
        {
            foreach (GridCell objCell in this.grdSKUDesc.PrimaryGrid.GetSelectedCells())
            {
                if (objCell.ColumnIndex != this.grdSKUDesc.PrimaryGrid.Columns["NDC"].ColumnIndex)
                {
                    DialogResult result = MessageBox.Show("Please select cells in the matching column only.", "SKU Description", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    break;
                }
                objCell.Value = txtNDCNo2.Text;
            }
            // The text box is emptied even if the loop stopped early.
            txtNDCNo2.Text = string.Empty;
        }
    }
}
