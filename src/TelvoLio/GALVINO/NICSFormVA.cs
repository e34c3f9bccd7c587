/*
 * Loads the record for the selected grid row, validates and saves it, then asks whether to process
 * it early. When Util.IsVeteran is true, a Yes sets the record's Count, or its Status and
 * ProceedDate, stores the record and calls GeneratePdf; otherwise a Yes only shows an alert. The
 * grids are refreshed unless validation fails.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.GALVINO
{
    public partial class NICSFormVA : OfficeForm
    {
        private void OnCheckClick(object sender, EventArgs e)
        {
            // The id comes from the first cell of the row holding the first selected cell, so at
            // least one cell must be selected or SelectedCells[0] throws.
            int id = Convert.ToInt32(primaryGrid.Rows[primaryGrid.SelectedCells[0].RowIndex].Cells[0].Value);
            
            currentRecord = dataAccess.GetByID<Form4473>(id);
            // A false result shows an alert and returns early, skipping RefreshGrids.
            if (!ValidateAndSave())
            {
                // alertCode is increased before each alert so each one gets a new number.
                alertCode += 1;
                new AlertNotification(id + " 未使用", alertCode, 0, 2000, eDesktopAlertColor.Green, eAlertPosition.BottomLeft).Show();

                return;
            }

            // In this branch a Yes answer only shows an alert and nothing is stored.
            if (!Util.IsVeteran())
            {
                if (MessageBox.Show(primaryGrid.Rows[primaryGrid.SelectedCells[0].RowIndex].Cells[0].Value.ToString() + " 提前处理? ", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // IsSmallTransfer only decides which message and numeric argument (5000
                    // instead of 2000) the alert gets.
                    if (dataAccess.IsSmallTransfer(id))
                    {
                         alertCode += 1;
                         new AlertNotification(id + " 小额件忽略检查 ", alertCode, 0, 5000, eDesktopAlertColor.Green, eAlertPosition.BottomLeft).Show();
                    }
                    else
                    {
                         alertCode += 1;
                         new AlertNotification(id + " 提前处理 ", alertCode, 0, 2000, eDesktopAlertColor.Green, eAlertPosition.BottomLeft).Show();
                    }
                }
            }
            else if (MessageBox.Show(primaryGrid.Rows[primaryGrid.SelectedCells[0].RowIndex].Cells["id"].Value.ToString() + " 提前处理? ", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                DateTime latestDate = currentRecord.SubmissionDate;
                DateTime stopSubmissionDate = DateTime.Now ;

                // A SubmissionDate of today at 09:00 is after today's midnight, so with Count 0 it
                // sets Count to 1 and asks for no date. An earlier date or a nonzero Count takes
                // the else path.
                if (latestDate > stopSubmissionDate.Date && currentRecord.Count == 0)
                {
                    currentRecord.Count = 1;
                }
                else
                {
                    // Status is set even if the dialog is cancelled, and ProceedDate keeps its old
                    // value unless OK is chosen.
                    currentRecord.Status = 1;
                    ProceedDate date = new ProceedDate("Proceed Date");

                    try
                    {
                        DialogResult result = date.ShowDialog();
                        if (result == DialogResult.OK)
                            currentRecord.ProceedDate = date.dateTimeInputProceed.Value;
                    }
                    finally
                    {
                        if (date != null)
                        {
                            date.Dispose();
                        }
                    }
                }

                // Update stores whichever change was made before GeneratePdf is called.
                dataAccess.Update<Form4473>(currentRecord);
                GeneratePdf();
                
                if (dataAccess.IsSmallTransfer(id))
                {
                    alertCode += 1;
                    new AlertNotification(id + " 小额件忽略检查 ", alertCode, 0, 5000, eDesktopAlertColor.Green, eAlertPosition.BottomLeft).Show();
                }
                else
                {
                    alertCode += 1;
                    new AlertNotification(id + " 提前处理 ", alertCode, 0, 2000, eDesktopAlertColor.Green, eAlertPosition.BottomLeft).Show();
                }
            }

            RefreshGrids();
        }
    }
}
