using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.LEEP
{
    /// <summary>
    /// The Government Entity account's state check window: the two menu entries its designer sets that its code part
    /// does not declare, the receipt switches it prints by, and the handlers of the upper grid's menu that no part
    /// holds (each the upper grid's twin of the lower grid's entry of the same text).
    /// </summary>
    public partial class NICSFormIL : OfficeForm
    {
        private ToolStripMenuItem menuItemDelete;
        private ToolStripMenuItem submitItem;
        private readonly ReceiptSettings settings = new ReceiptSettings();

        /// <summary>True when the store keeps its 4473s, so proceeding also stores and prints the form (Global.F4473Enabled).</summary>
        private bool isProceedSelected()
        {
            return Global.F4473Enabled;
        }

        private int SelectedUpperId()
        {
            return Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[0].Index].Cells[0].Value);
        }

        private void ShowResult(bool done, string text)
        {
            errorCount += 1;
            new AlertEntry(text, errorCount, 5, 0, done ? eDesktopAlertColor.Green : eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
        }

        /// <summary>Any click on a row of the lower grid selects it.</summary>
        private void GridMouseDown2(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = dataGridView.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.Cell)
            {
                dataGridView.ClearSelection();
                dataGridView.Rows[hit.RowIndex].Selected = true;
            }
        }

        /// <summary>Bypasses the NICS check of the 4473 selected in the upper grid, once confirmed.</summary>
        private void ValidateAndProceed(object sender, EventArgs e)
        {
            int id = SelectedUpperId();
            if (MessageBoxEx.Show(dataGrid.Rows[dataGrid.SelectedRows[0].Index].Cells[1].Value + "  Do you want to bypass NICS checks?", "NICS Checks", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            bool done = dataAccess.BypassNICS(id);
            ShowResult(done, done ? "NICS checks for " + id + " bypassed." : "NICS checks for " + id + " could not be bypassed.");
            RefreshGrids();
        }

        /// <summary>Marks the 4473 selected in the upper grid as proceeding, once its NICS transaction number is in order.</summary>
        private void OnSaveClicked(object sender, EventArgs e)
        {
            int id = SelectedUpperId();
            currentRecord = dataAccess.GetF4473(id);
            if (RunNtnCheck())
            {
                bool done = dataAccess.SetTransferProceed(id);
                ShowResult(done, done ? "Record " + id + " may proceed." : "Record " + id + " could not be set to proceed.");
            }
            RefreshGrids();
        }

        /// <summary>
        /// Counts three business days (weekends and the closed days skipped) from the check date of the 4473 selected in
        /// the upper grid; once that day has passed and the signatures are taken, the check is recorded as proceeding.
        /// </summary>
        private void OnRefreshClicked(object sender, EventArgs e)
        {
            int id = SelectedUpperId();
            currentRecord = dataAccess.GetF4473(id);
            DataTable closed = BuildDateTable();
            DateTime date = currentRecord.NICSCheckDate;
            for (int day = 3; day >= 1; day--)
            {
                date = date.AddDays(1.0);
                while (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday || closed.Select(string.Format("Date = '{0}'", date.ToShortDateString())).Length != 0)
                {
                    date = date.AddDays(1.0);
                }
            }
            if (date > DateTime.Now)
            {
                ShowResult(false, string.Format("Record {0} may proceed on {1}.", id, date.ToShortDateString()));
            }
            else if (RunSignatureCheck())
            {
                bool done = dataAccess.UpdateNICSStatus(id, 1, "Proceed", DateTime.Now);
                ShowResult(done, done ? "Proceed recorded for record " + id + "." : "Could not update record " + id + ".");
            }
            RefreshGrids();
        }
    }
}
