/*
 * Saves or deletes the 4473 record for the row selected in ResultsGrid. SaveForm reloads the
 * record by sale id, resets its email status to unsent and shows an alert. DeleteForm asks the
 * user to confirm, optionally writes a watermarked PDF for records with FixBackground text, and
 * then deletes the record. Before any of that, DeleteForm calls ExportFormFile to check whether a
 * file named from the form's ids is locked, and stops if it is. Each handler opens its own
 * DataAccess and disposes it in finally, increments the shared runningTotal before each alert, and
 * on its normal path reloads the view and clears IsDirty.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Dapper;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using TelvoLio.Utility;

namespace TelvoLio.Dispositions
{
    public partial class Electronic4473 : UserControl
    {
        private void SaveForm(object sender, EventArgs e)
        {
            // An empty grid does nothing, but a grid with rows must also have a selected row,
            // because SelectedRows[0] is read next.
            if (ResultsGrid.Rows.Count == 0) return;
            var rowIndex = ResultsGrid.SelectedRows[0].Index;
            // The sale id comes from column 0 here, while DeleteForm uses SaleIdColumn; the cell
            // value must be a boxed int for the cast to succeed.
            var saleId = (int)ResultsGrid.Rows[rowIndex].Cells[0].Value;

            var conn = new DataAccess();
            try
            {
                // This replaces the class field form4473 rather than a local. The note is appended
                // only when background text already exists, so null or empty text stays as it is.
                form4473 = conn.GetF4473(saleId);
                if (!string.IsNullOrEmpty(form4473.FixBackground))
                {
                    form4473.FixBackground = string.Concat(form4473.FixBackground, L10N.DispoForm.FixBackgroundNote);
                }
                var status = conn.GetEmailStatus(saleId);
                // The reset makes the record look never sent: zero attempts, no message, and both
                // timestamps set to now as current-culture strings.
                status.SendAttempts = 0;
                status.Message = string.Empty;
                status.AggregateStatus = L10N.DispoForm.StatusUnsent;
                status.Timestamp = DateTime.Now.ToString();
                status.LastModified = DateTime.Now.ToString();
                conn.UpdateEmailStatus(status);

                // The counter is incremented before every alert in this class and passed to the
                // Alert constructor.
                runningTotal += 1;
                new Alert(string.Concat(L10N.DispoForm.FormSavedStart, form4473.ItemID, L10N.DispoForm.FormSavedEnd), runningTotal, 5, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
            }
            finally
            {
                conn?.Dispose();
            }

            // These lines run only if nothing in the try threw; the finally still disposes the
            // connection, but the exception skips the refresh.
            LoadForm();
            UpdateRepairs();
            IsDirty = false;
        }

        /// <summary>
        /// A true result means an existing file is locked and the caller must abort. False covers
        /// both a missing file and a file that opened successfully.
        /// </summary>
        private bool ExportFormFile(F4473 form)
        {
            var fileNameFormat = F4473_FormatString;
            var now = DateTime.Now;
            var filename = string.Format(fileNameFormat, now.ToString(DateStampFormat), form.SaleID, form.ItemID);
            // Splitting on the invalid characters and joining the pieces removes them, so "12:34"
            // becomes "1234".
            filename = string.Concat(filename.Split(Path.GetInvalidFileNameChars(), StringSplitOptions.RemoveEmptyEntries));
            if (filename.Length > 200)
            {
                filename = filename.Substring(0, 200);
            }

            // The parts are joined by plain concatenation, so any path separators must come from
            // ApplicationDocuments itself.
            var path = string.Concat(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), ApplicationDocuments, filename);
            var file = new FileInfo(path);
            if (File.Exists(path))
            {
                FileStream fs = null;
                try
                {
                    // Opening with FileShare.None fails with IOException while another process
                    // holds the file. The handle exists only to test this and is released in
                    // finally.
                    fs = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
                }
                catch (IOException)
                {
                    runningTotal += 1;
                    new Alert(string.Format(L10N.DispoForm.CannotCreate, form.SaleID, form.FFLNumber, form.ItemID), runningTotal, 5, 0, eDesktopAlertColor.DarkRed, eAlertPosition.BottomRight).Show();
                    return true;
                }
                finally
                {
                    fs?.Dispose();
                }
            }

            return false;
        }

        private void DeleteForm(object sender, EventArgs e)
        {
            if (ResultsGrid.Rows.Count == 0) return;

            var saleId = (int)ResultsGrid.Rows[ResultsGrid.SelectedRows[0].Index].Cells[SaleIdColumn].Value;
            var description = ResultsGrid.Rows[ResultsGrid.SelectedRows[0].Index].Cells[DescriptionColumn].Value.ToString();
            // The default button is Yes, and answering No skips all deletion and the refresh
            // below.
            if (MessageBox.Show(string.Format(L10N.DispoForm.ConfirmIncomplete, description), FormatInfoTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                if (LocalSettings.SaveDeletedForms)
                {
                    var conn = new DataAccess();
                    try
                    {
                        var form = conn.GetF4473(saleId);
                        // Returning here skips the focus and refresh steps at the end; the finally
                        // still disposes the connection.
                        if (ExportFormFile(form)) return;

                        // Only forms with background text get a PDF; all others are deleted
                        // directly.
                        if (!string.IsNullOrEmpty(form.FixBackground))
                        {
                            Logger.Log(string.Format(L10N.DispoForm.DeletingBackground, saleId));
                            // This runs before the PDF is written and before DeleteF4473, so it
                            // has already happened whatever the delete result is.
                            RemoveBackgroundRecord(saleId);
                            form.Watermark = L10N.DispoForm.DeletedWatermark;

                            CreatePDF appPDF = new CreatePDF();
                            try
                            {
                                appPDF.create4473Form(form, TempFirearms, false, false);
                            }
                            finally
                            {
                                appPDF?.Dispose();
                            }

                            // The boolean from DeleteF4473 picks the green success alert or the
                            // dark red error alert.
                            if (conn.DeleteF4473(saleId))
                            {
                                runningTotal += 1;
                                new Alert(string.Format(L10N.DispoForm.DeleteArchivedSuccess, saleId), runningTotal, 5, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
                            }
                            else
                            {
                                runningTotal += 1;
                                new Alert(string.Format(L10N.DispoForm.DeleteError, saleId), runningTotal, 5, 0, eDesktopAlertColor.DarkRed, eAlertPosition.BottomRight).Show();
                            }
                        }
                        else if (conn.DeleteF4473(saleId))
                        {
                            runningTotal += 1;
                            new Alert(string.Format(L10N.DispoForm.DeleteSuccess, saleId), runningTotal, 5, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
                        }
                        else
                        {
                            runningTotal += 1;
                            new Alert(string.Format(L10N.DispoForm.DeleteError, saleId), runningTotal, 5, 0, eDesktopAlertColor.DarkRed, eAlertPosition.BottomRight).Show();
                        }
                    }
                    finally
                    {
                        conn?.Dispose();
                    }
                }
                else
                {
                    // With SaveDeletedForms off there is no lock check and no PDF; the record is
                    // simply deleted.
                    var conn = new DataAccess();
                    try
                    {
                        if (conn.DeleteF4473(saleId))
                        {
                            runningTotal += 1;
                            new Alert(string.Concat(L10N.DispoForm.DeletedStart, saleId.ToString(), L10N.DispoForm.DeletedEnd), runningTotal, 5, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
                        }
                        else
                        {
                            runningTotal += 1;
                            new Alert(string.Concat(L10N.DispoForm.DeleteFailedStart, saleId.ToString(), L10N.DispoForm.DeleteFailedEnd), runningTotal, 5, 0, eDesktopAlertColor.DarkRed, eAlertPosition.BottomRight).Show();
                        }
                    }
                    finally
                    {
                        conn?.Dispose();
                    }
                }

                // All three confirmed delete paths reach this point unless the lock check returned
                // early.
                ActionButton.Focus();
                LoadForm();
                UpdateRepairs();
                IsDirty = false;
            }
        }
    }
}
