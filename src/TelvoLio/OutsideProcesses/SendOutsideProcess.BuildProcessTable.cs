/*
 * Assembles a one-row table describing an outside-process send, taking work order and package
 * numbers from the first row of StoreTable, operation details from the first row of a
 * non-productive-labor query for that package, the date from dateInput and the delivered-to value
 * from CommentTextBox. The other handlers act on the text boxes inside FilterLayout, open or focus
 * the scan form and then close this one, set the status label from the grid selection, and release
 * the designer components.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

namespace TelvoLio.OutsideProcesses
{
    public partial class SendOutsideProcess : OfficeForm
    {
        private DataTable BuildProcessTable()
        {
            // The query is keyed by the package number in the first row of StoreTable, so
            // StoreTable must hold at least one row before this runs.
            DataTable dtSend = CurrentUser.FillPagedTable(FilterTypes.NonProductiveLabor, 0, 0, StoreTable.Rows[0][ColumnName.PKGNo].ToString(), "", true);

            // Every column is typed as string, so each value is converted to text before it is
            // stored.
            DataTable XLSend = new DataTable();
            DataColumn dcCreatedOn = XLSend.Columns.Add(ColumnName.CreatedOn, typeof(System.String));
            DataColumn dcWONo = XLSend.Columns.Add(ColumnName.WONo, typeof(System.String));
            DataColumn dcPKGNo = XLSend.Columns.Add(ColumnName.PKGNo, typeof(System.String));
            DataColumn dcOPONo = XLSend.Columns.Add(ColumnName.OPONo, typeof(System.String));
            DataColumn dcOPCode = XLSend.Columns.Add(ColumnName.OPCode, typeof(System.String));
            DataColumn dcOPName = XLSend.Columns.Add(ColumnName.OPName, typeof(System.String));
            DataColumn dcProductLine = XLSend.Columns.Add(ColumnName.ProductLine, typeof(System.String));
            DataColumn dcDeliveredTo = XLSend.Columns.Add(ColumnName.DeliveredTo, typeof(System.String));

            DataRow dr = XLSend.NewRow();

            dr.SetField(ColumnName.CreatedOn, dateInput.Value.ToReadableString());
            dr.SetField(ColumnName.WONo, StoreTable.Rows[0][ColumnName.WONo].ToString());
            dr.SetField(ColumnName.PKGNo, StoreTable.Rows[0][ColumnName.PKGNo].ToString());
            // Only the first returned row is used; an empty result throws IndexOutOfRangeException
            // here.
            dr.SetField(ColumnName.OPONo, dtSend.Rows[0][ColumnName.OPONo].ToString());
            dr.SetField(ColumnName.OPCode, dtSend.Rows[0][ColumnName.OPCode].ToString());
            dr.SetField(ColumnName.OPName, dtSend.Rows[0][ColumnName.OPName].ToString());
            dr.SetField(ColumnName.ProductLine, dtSend.Rows[0][ColumnName.ProductLine].ToString());
            // Trimmed so leading or trailing spaces in the comment box are not stored.
            dr.SetField(ColumnName.DeliveredTo, CommentTextBox.Text.Trim());

            XLSend.Rows.Add(dr);

            return XLSend;
        }

        private void LogNonEmptyTextBoxes(object sender, EventArgs e)
        {
            int i = 0;
            StringBuilder sbMsg = new StringBuilder();

            // Only direct children of FilterLayout are visited, so text boxes nested inside other
            // containers are skipped.
            foreach (Control ctl in FilterLayout.Controls)
            {
                if (ctl is TextBoxBase)
                {
                    if (!String.IsNullOrEmpty(ctl.Text))
                    {
                        // i counts the entries appended so far, so only entries after the first
                        // get a "; " separator; boxes named A and B give "A cannot be blank.; B
                        // cannot be blank.".
                        if (i == 0)
                        {
                            sbMsg.Append(String.Format("{0} cannot be blank.", ctl.Name, ctl.Text));
                            i++;
                        }
                        else
                        {
                            sbMsg.Append(String.Format("; {0} cannot be blank.", ctl.Name, ctl.Text));
                            i++;
                        }
                    }
                }
            }

            // With no non-empty boxes the string is empty, which leaves the view's rows
            // unfiltered.
            ItemTable.DefaultView.RowFilter = sbMsg.ToString();
        }

        /// <summary>
        /// The sender must be a TextBoxBase, or the as-cast yields null and the assignment throws
        /// NullReferenceException.
        /// </summary>
        private void ClearTextBoxOnChange(object sender, EventArgs e)
        {
            (sender as TextBoxBase).Text = String.Empty;
        }

        private void ClearAllTextBoxes(object sender, EventArgs e)
        {
            foreach (Control ctl in FilterLayout.Controls)
            {
                if (ctl is TextBoxBase)
                {
                    ctl.Text = String.Empty;
                }
            }
        }

        private void ShowScanWindow(object sender, EventArgs e)
        {
            // If a scan form is already open it is focused and this form stays open, so only one
            // scan window exists.
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(SendOutsideProcessScan))
                {
                    f.Focus();
                    return;
                }
            }

            SendOutsideProcessScan s = new SendOutsideProcessScan(Global._user_id, Global._StoreInfoDT);
            // The parent is set before Show, so the new form opens inside the same MDI container
            // as this one.
            s.MdiParent = this.MdiParent;
            s.WindowState = FormWindowState.Maximized;
            s.Show();

            // Closing happens after the scan form is shown, so the MDI parent never loses both
            // windows at once.
            this.Close();
        }

        private void UpdateStatusLabel(object sender, EventArgs e)
        {
            // The status text is empty when no grid rows are selected and becomes the scan prompt
            // once one or more are.
            this.statusLabel.Text = this.resultGrid.SelectedRows.Count <= 0
                ? String.Format("", this.resultGrid.SelectedRows.Count)
                : String.Format("Please Scan Date and Doc# For", this.resultGrid.SelectedRows.Count);
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization; base.Dispose always runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
