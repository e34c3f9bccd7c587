using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.LEEP
{
    /// <summary>
    /// The Health Organization account's state check window: the controls its designer sets under names its code part
    /// does not declare, and the handlers the designer wires that no part holds (written from their menu entries).
    /// </summary>
    public partial class NICSFormCO : DevComponents.DotNetBar.OfficeForm
    {
        private ToolStripMenuItem menuValidateItem;
        private ToolStripSeparator alertMenuSeparator1;
        private ToolStripSeparator alertMenuSeparator2;
        private DataGridViewTextBoxColumn detailColumn1;
        private DataGridViewTextBoxColumn detailColumn2;
        private DataGridViewTextBoxColumn detailColumn3;
        private DataGridViewTextBoxColumn detailColumn4;
        private DataGridViewTextBoxColumn detailColumn5;
        private DataGridViewTextBoxColumn detailColumn6;
        private DataGridViewTextBoxColumn detailColumn7;
        private DataGridViewTextBoxColumn detailColumn8;
        private DataGridViewTextBoxColumn detailColumn9;
        private DataGridViewTextBoxColumn detailColumn10;
        private DataGridViewTextBoxColumn detailColumn11;
        private DataGridViewTextBoxColumn detailColumn12;
        private DataGridViewTextBoxColumn detailColumn13;
        private DataGridViewTextBoxColumn detailColumn14;
        private DataGridViewTextBoxColumn recordColumn1;
        private DataGridViewTextBoxColumn recordColumn2;
        private DataGridViewTextBoxColumn recordColumn3;
        private DataGridViewTextBoxColumn recordColumn4;
        private DataGridViewTextBoxColumn recordColumn5;
        private DataGridViewTextBoxColumn recordColumn6;
        private DataGridViewTextBoxColumn recordColumn7;
        private DataGridViewTextBoxColumn recordColumn8;
        private DataGridViewTextBoxColumn recordColumn9;
        private DataGridViewTextBoxColumn recordColumn10;
        private DataGridViewTextBoxColumn recordColumn11;
        private DataGridViewTextBoxColumn recordColumn12;
        private DataGridViewTextBoxColumn recordColumn13;
        private DataGridViewTextBoxColumn recordColumn14;

        /// <summary>Makes the 4473 form (PDF) of the loaded record with the firearms put on it.</summary>
        private void ExportForm4473Pdf()
        {
            using (CreatePDF pdf = new CreatePDF())
            {
                pdf.create4473Form(currentRecord, dataAccess.GetTempFirearmsByID(currentRecord.id), true);
            }
        }

        /// <summary>Colours the pending rows: a proceeded record green, the others white.</summary>
        private void GridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.Value == null)
            {
                return;
            }
            if (recordGrid.Columns[e.ColumnIndex].DataPropertyName == "Status")
            {
                recordGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = string.Equals(Convert.ToString(e.Value), "Proceed", StringComparison.OrdinalIgnoreCase) ? Color.LightGreen : Color.White;
            }
        }

        /// <summary>A right click on a pending row selects it, so the menu acts on that row.</summary>
        private void GridMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            DataGridView.HitTestInfo hit = recordGrid.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.Cell)
            {
                recordGrid.ClearSelection();
                recordGrid.Rows[hit.RowIndex].Selected = true;
            }
        }

        /// <summary>A click outside the pending rows clears their selection.</summary>
        private void HandleGridMouseDown(object sender, MouseEventArgs e)
        {
            if (recordGrid.HitTest(e.X, e.Y).Type != DataGridViewHitTestType.Cell)
            {
                recordGrid.ClearSelection();
            }
        }

        /// <summary>The check command of the pending list's second menu entry: the same as its record command.</summary>
        private void RunNicsCheck(object sender, EventArgs e)
        {
            ProcessRecordClick(sender, e);
        }

        /// <summary>
        /// Counts three business days (weekends and the schedule's days skipped) from the pending record's check date;
        /// once that date has passed, the signatures are captured and the record marked as proceeding.
        /// </summary>
        private void CheckRenewalDates(object sender, EventArgs e)
        {
            int id = Convert.ToInt32(recordGrid.Rows[recordGrid.SelectedCells[0].RowIndex].Cells[0].Value);
            currentRecord = dataAccess.GetF4473(id);
            DataTable schedule = BuildWeeklyScheduleTable();
            DateTime date = currentRecord.NICSCheckDate;
            for (int day = 3; day >= 1; day--)
            {
                date = date.AddDays(1.0);
                while (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday || schedule.Select(string.Format("Date = '{0}'", date.ToShortDateString())).Length != 0)
                {
                    date = date.AddDays(1.0);
                }
            }
            errorCount++;
            if (date > DateTime.Now)
            {
                new Alert(string.Format("The transfer may proceed on {0}.", date.ToShortDateString()), errorCount, 15, 0, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
            }
            else if (CaptureSignatures())
            {
                bool done = dataAccess.SetTransferProceed(id);
                new Alert((done ? "Proceed recorded for record " : "Could not update record ") + id + ".", errorCount, 15, 0, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
            }
            LoadStatusList();
        }
    }
}
