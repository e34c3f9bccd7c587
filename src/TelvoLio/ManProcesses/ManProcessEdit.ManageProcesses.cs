/*
 * Helpers for the process edit form: building a new row in processTable from two text inputs plus
 * fixed resource values, opening or focusing a single outside-process dialog, blanking the edit
 * text boxes, and loading a paged table into processGrid. LoadProcesses replaces the shared
 * processTable and rebinds the grid, and CopyInputsToRow appends to whichever table is current
 * then.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DataAccess;
using TelvoLio.OutsideProcesses;

namespace TelvoLio.ManProcesses
{
    public partial class ManProcessEdit : DevComponents.DotNetBar.OfficeForm
    {
        //For the editing clear(), add()
        #region Edit
        /// <summary>
        /// Adds a ManufacturingProcess row built from the inputs
        /// </summary>
        private void CopyInputsToRow()
        {
            // NewRow gives a detached row with the table's columns; a resource name matching no
            // column makes the assignment throw.
            DataRow r = processTable.NewRow();
            r[ResourceStrings.Get(51779)] = filterTextBox.Text;
            r[ResourceStrings.Get(52289)] = ResourceStrings.Get(63673);
            r[ResourceStrings.Get(52320)] = firstInputBox.Text;
            r[ResourceStrings.Get(1238)] = ResourceStrings.Get(63754);
            r[ResourceStrings.Get(1253)] = ResourceStrings.Get(63754);
            r[ResourceStrings.Get(1262)] = ResourceStrings.Get(63777);
            r[ResourceStrings.Get(1273)] = ResourceStrings.Get(63782);

            // Only here does the row join processTable, and so the bound grid.
            processTable.Rows.Add(r);
        }

        /// <summary>
        /// Opens/brings focus to the Manage OPS Dialog.
        /// </summary>
        private void OnManageProcessesClick(object sender, EventArgs e)
        {
            // Scanning open forms keeps a single instance: the first match gets focus instead of a
            // second dialog.
            foreach (System.Windows.Forms.Form frm in Application.OpenForms)
            {
                if (frm.GetType() == typeof(ManageOutSideProcessItems))
                {
                    frm.Focus();
                    return;
                }
            }

            ManageOutSideProcessItems fMngOPSItems = new ManageOutSideProcessItems();
            // Sharing this form's MdiParent opens the dialog inside the same container window.
            fMngOPSItems.MdiParent = MdiParent;
            fMngOPSItems.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            fMngOPSItems.Show();
        }

        /// <summary>
        /// Clears everything that has Text in the EDIT tab
        /// </summary>
        private void ClearTextBoxes(object sender, EventArgs e)
        {
            foreach (Control cntrl in detailsLayout.Controls)
            {
                // Only direct children of detailsLayout derived from TextBoxBase are cleared;
                // nested or other controls keep their values.
                if (cntrl is System.Windows.Forms.TextBoxBase)
                    ((System.Windows.Forms.TextBoxBase)cntrl).Text = string.Empty;
            }
        }

        #endregion

        //For the Manu Process Grid
        #region Manufacturing Processes Grid
        /// <summary>
        /// Loads the MfgProcess Table and binds it to the DataGridView
        /// </summary>
        private void LoadProcesses()
        {
            includeHidden = ConfigValues.Get(20212) != 0;
            processTable = dataStore.FillPagedTable(processFilter, ConfigValues.Get(20216), ConfigValues.Get(20220), "", "", ConfigValues.Get(20224) != 0);
            processGrid.DataSource = processTable;
            processGrid.AutoResizeColumns();
            // Styles are reapplied after binding because the grid's rows were just rebuilt from
            // the new table.
            ResetRowStyles();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
