/*
 * Deletes or updates the status of the transaction record selected in the grid, then reports the
 * outcome in a desktop alert and reloads the status grids. Both handlers read the transaction id
 * from the selected row and work through the dataAccess layer. They share the errorCount field,
 * which is raised on every outcome and passed to each alert. The delete handler has three paths:
 * when IsRecordCheckEnabled is true and the stored record has a NICS transaction number, the user
 * sees an extra message, and on confirmation the record's status is saved and ExportPdf runs
 * before the delete; in the other cases the delete follows a plain confirmation.
 */
using System;
using System.Data;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Schedule.Model;
using TelvoLio;
using System.Data.SqlClient;
using Dapper;
using AuthorizeNet.Api.Controllers.Bases;
using TelvoLio.Models;
using DevComponents.Editors.ColorPicker;
using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class NICSFormUT : OfficeForm
    {
        private void HandleDeleteRequest(object sender, EventArgs e)
        {
            // The id comes from the row of the first selected cell; with no cell selected the
            // handler returns before any dialog is shown.
            if (dataGrid.SelectedCells.Count <= ResourceBlob.ReadInt32(42736))
            {
                return;
            }

            // Convert.ToInt32 throws on a cell value it cannot convert, so a row without a numeric
            // id stops the handler before any dialog or data call.
            int transactionId = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedCells[ResourceBlob.ReadInt32(42736)].RowIndex].Cells[ResourceBlob.ReadInt32(42740)].Value);

            if (IsRecordCheckEnabled())
            {
                // currentRecord is a form field, so the record loaded here stays on the form after
                // the handler returns and is the same object updated below.
                currentRecord = dataAccess.GetF4473(transactionId);

                // A record that carries a transaction number takes the longer path, with an extra
                // message, a status update and a PDF export before the delete.
                if (!string.IsNullOrEmpty(currentRecord.NicsTransactionNumber))
                {
                    // This message only informs the user; its result is not checked, so the
                    // confirmation that follows still decides whether anything changes.
                    MessageBox.Show(string.Format(StringTable.GetString(32540), transactionId));

                    // The prompt joins another cell of the same selected row with a fixed string.
                    // The handler continues only when the dialog result equals the value read from
                    // ResourceBlob; any other answer leaves the record untouched.
                    if ((int)MessageBox.Show(dataGrid.Rows[dataGrid.SelectedCells[ResourceBlob.ReadInt32(42744)].RowIndex].Cells[ResourceBlob.ReadInt32(42748)].Value + StringTable.GetString(32776), StringTable.GetString(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(42752), (MessageBoxIcon)ResourceBlob.ReadInt32(42756), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(42760)) == ResourceBlob.ReadInt32(42764))
                    {
                        // The status is changed and saved before the export and the delete, so the
                        // stored record keeps the new status even if the delete then fails.
                        currentRecord.Status = StringTable.GetString(14790);
                        dataAccess.UpdateF4473(currentRecord);
                        ExportPdf();

                        // DeleteF4473 reports success as a bool. Either outcome raises an alert
                        // and then falls through to the grid reload.
                        if (dataAccess.DeleteF4473(transactionId))
                        {
                            // errorCount is raised on success as well as on failure, and its
                            // running value goes into the alert.
                            errorCount += ResourceBlob.ReadInt32(42768);
                            new AlertNotification(StringTable.GetString(31768) + transactionId.ToString() + StringTable.GetString(33336), errorCount, ResourceBlob.ReadInt32(42772), ResourceBlob.ReadInt32(42776), (eDesktopAlertColor)ResourceBlob.ReadInt32(42780), (eAlertPosition)ResourceBlob.ReadInt32(42784)).Show();
                        }
                        else
                        {
                            errorCount += ResourceBlob.ReadInt32(42788);
                            new AlertNotification(StringTable.GetString(33459) + transactionId.ToString() + StringTable.GetString(32033), errorCount, ResourceBlob.ReadInt32(42792), ResourceBlob.ReadInt32(42796), (eDesktopAlertColor)ResourceBlob.ReadInt32(42800), (eAlertPosition)ResourceBlob.ReadInt32(42804)).Show();
                        }

                        // The grids are reloaded after either outcome so they match the database
                        // again.
                        LoadStatusGrids();
                    }
                }
                else if ((int)MessageBox.Show(dataGrid.Rows[dataGrid.SelectedCells[ResourceBlob.ReadInt32(42808)].RowIndex].Cells[ResourceBlob.ReadInt32(42812)].Value + StringTable.GetString(32776), StringTable.GetString(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(42816), (MessageBoxIcon)ResourceBlob.ReadInt32(42820), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(42824)) == ResourceBlob.ReadInt32(42828))
                {
                    if (dataAccess.DeleteF4473(transactionId))
                    {
                        errorCount += ResourceBlob.ReadInt32(42832);
                        new AlertNotification(StringTable.GetString(31768) + transactionId.ToString() + StringTable.GetString(33336), errorCount, ResourceBlob.ReadInt32(42836), ResourceBlob.ReadInt32(42840), (eDesktopAlertColor)ResourceBlob.ReadInt32(42844), (eAlertPosition)ResourceBlob.ReadInt32(42848)).Show();
                    }
                    else
                    {
                        errorCount += ResourceBlob.ReadInt32(42852);
                        new AlertNotification(StringTable.GetString(33459) + transactionId.ToString() + StringTable.GetString(32033), errorCount, ResourceBlob.ReadInt32(42856), ResourceBlob.ReadInt32(42860), (eDesktopAlertColor)ResourceBlob.ReadInt32(42864), (eAlertPosition)ResourceBlob.ReadInt32(42868)).Show();
                    }

                    LoadStatusGrids();
                }
            }
            else if ((int)MessageBox.Show(dataGrid.Rows[dataGrid.SelectedCells[ResourceBlob.ReadInt32(42872)].RowIndex].Cells[ResourceBlob.ReadInt32(42876)].Value + StringTable.GetString(32776), StringTable.GetString(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(42880), (MessageBoxIcon)ResourceBlob.ReadInt32(42884), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(42888)) == ResourceBlob.ReadInt32(42892))
            {
                if (dataAccess.DeleteF4473(transactionId))
                {
                    errorCount += ResourceBlob.ReadInt32(42896);
                    new AlertNotification(StringTable.GetString(31768) + transactionId.ToString() + StringTable.GetString(33336), errorCount, ResourceBlob.ReadInt32(42900), ResourceBlob.ReadInt32(42904), (eDesktopAlertColor)ResourceBlob.ReadInt32(42908), (eAlertPosition)ResourceBlob.ReadInt32(42912)).Show();
                }
                else
                {
                    errorCount += ResourceBlob.ReadInt32(42916);
                    new AlertNotification(StringTable.GetString(33459) + transactionId.ToString() + StringTable.GetString(32033), errorCount, ResourceBlob.ReadInt32(42920), ResourceBlob.ReadInt32(42924), (eDesktopAlertColor)ResourceBlob.ReadInt32(42928), (eAlertPosition)ResourceBlob.ReadInt32(42932)).Show();
                }

                LoadStatusGrids();
            }
        }

        /// <summary>
        /// Sets the NICS status of the selected transaction through UpdateNICSStatus, passing a
        /// fixed code, an empty string and the current local time.
        /// </summary>
        private void HandleSaveRequest(object sender, EventArgs e)
        {
            int transactionId = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedCells[ResourceBlob.ReadInt32(42936)].RowIndex].Cells[ResourceBlob.ReadInt32(42940)].Value);

            // The bool result of UpdateNICSStatus selects the success or the failure alert, as in
            // the delete handler.
            if (dataAccess.UpdateNICSStatus(transactionId, ResourceBlob.ReadInt32(42944), "", DateTime.Now))
            {
                errorCount += ResourceBlob.ReadInt32(42948);
                new AlertNotification(StringTable.GetString(39735) + transactionId.ToString() + StringTable.GetString(39754), errorCount, ResourceBlob.ReadInt32(42952), ResourceBlob.ReadInt32(42956), (eDesktopAlertColor)ResourceBlob.ReadInt32(42960), (eAlertPosition)ResourceBlob.ReadInt32(42964)).Show();
            }
            else
            {
                errorCount += ResourceBlob.ReadInt32(42968);
                new AlertNotification(StringTable.GetString(30970) + transactionId.ToString() + StringTable.GetString(39819), errorCount, ResourceBlob.ReadInt32(42972), ResourceBlob.ReadInt32(42976), (eDesktopAlertColor)ResourceBlob.ReadInt32(42980), (eAlertPosition)ResourceBlob.ReadInt32(42984)).Show();
            }

            // The reload runs after either outcome, so the grids show the stored status.
            LoadStatusGrids();
        }
    }
}
