/*
 * Handles two record actions on the grid's selected row. Both handlers read an integer id from a
 * cell of that row, call Form4473 static methods with dataAccess, raise the shared alertCount
 * field, pass it to a desktop alert that reports the outcome, and refresh the view with
 * LoadStatusList. OnRecordActionClick first puts a question to the user through a message box. It
 * saves the form and builds a PDF before alerting only when the Form4473 table exists and a stored
 * form with a non-null FormNumber is found. OnRecordCheckClick calls getCIDForm without asking
 * anything.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    public partial class NICSFormPA : OfficeForm
    {

        /// <summary>
        /// Takes one of three paths: the table exists and the form has a number, the table exists
        /// and the form has none, or there is no table. Each path shows the same question, built
        /// from the selected row's cell text. It acts only when the returned DialogResult, cast to
        /// int, equals the value read from ResourceBlob. Any other answer means no save, alert or
        /// reload happens.
        /// </summary>
        private void OnRecordActionClick(object sender, EventArgs e)
        {
            // Indexing SelectedRows throws when no row is selected, and Convert.ToInt32 throws on
            // non-numeric text while turning a null cell into 0. So the handler expects a selected
            // row with a numeric id cell.
            int idno = Convert.ToInt32(grid.Rows[grid.SelectedRows[Helpers.ResourceBlob.ReadInt32(36176)].Index].Cells[Helpers.ResourceBlob.ReadInt32(36180)].Value);
            if (Form4473.TableExists())
            {
                // currentForm is an instance field, so this load replaces the previously held form
                // even if the user then declines the question.
                currentForm = Form4473.GetByID(dataAccess, idno);
                // When IsNull reports the FormNumber as null, control moves to the else-if below,
                // which alerts without saving.
                if (!Form4473.IsNull(currentForm.FormNumber))
                {
                    Trace.WriteLine(string.Format(Helpers.StringTable.Get(32540), idno));
                    if ((int)MessageBoxEx.Show(grid.Rows[grid.SelectedRows[Helpers.ResourceBlob.ReadInt32(36184)].Index].Cells[Helpers.ResourceBlob.ReadInt32(36188)].Value + Helpers.StringTable.Get(32776), Helpers.StringTable.Get(31755), (MessageBoxButtons)Helpers.ResourceBlob.ReadInt32(36192), (MessageBoxIcon)Helpers.ResourceBlob.ReadInt32(36196), (MessageBoxDefaultButton)Helpers.ResourceBlob.ReadInt32(36200)) == Helpers.ResourceBlob.ReadInt32(36204))
                    {
                        // Called on the loaded instance with a fixed string just before Save is
                        // given that same instance.
                        currentForm.GetByFormNumber(Helpers.StringTable.Get(14790));
                        bool a = Form4473.Save(dataAccess, currentForm);
                        if (a)
                        {
                            // The PDF is built only after a successful save, and before any alert
                            // is shown.
                            GeneratePdf();
                        }
                        // A failed save shows the failure alert; once the save succeeds, which
                        // alert appears depends only on ClearanceExists.
                        if (a && Form4473.ClearanceExists(dataAccess, idno))
                        {
                            // The running total is passed into Alert.Create and is shared by every
                            // alert raised from both handlers.
                            alertCount += Helpers.ResourceBlob.ReadInt32(36208);
                            TelvoLio.Alert.Create(Helpers.StringTable.Get(31768) + idno.ToString() + Helpers.StringTable.Get(33336), alertCount, Helpers.ResourceBlob.ReadInt32(36212), Helpers.ResourceBlob.ReadInt32(36216), (eDesktopAlertColor)Helpers.ResourceBlob.ReadInt32(36220), (eAlertPosition)Helpers.ResourceBlob.ReadInt32(36224)).Show();
                        }
                        else
                        {
                            alertCount += Helpers.ResourceBlob.ReadInt32(36228);
                            TelvoLio.Alert.Create(Helpers.StringTable.Get(33459) + idno.ToString() + Helpers.StringTable.Get(32033), alertCount, Helpers.ResourceBlob.ReadInt32(36232), Helpers.ResourceBlob.ReadInt32(36236), (eDesktopAlertColor)Helpers.ResourceBlob.ReadInt32(36240), (eAlertPosition)Helpers.ResourceBlob.ReadInt32(36244)).Show();
                        }
                        // Reloads the list whichever alert was shown, then leaves the handler.
                        LoadStatusList();
                        return;
                    }
                }
                else if ((int)MessageBoxEx.Show(grid.Rows[grid.SelectedRows[Helpers.ResourceBlob.ReadInt32(36248)].Index].Cells[Helpers.ResourceBlob.ReadInt32(36252)].Value + Helpers.StringTable.Get(32776), Helpers.StringTable.Get(31755), (MessageBoxButtons)Helpers.ResourceBlob.ReadInt32(36256), (MessageBoxIcon)Helpers.ResourceBlob.ReadInt32(36260), (MessageBoxDefaultButton)Helpers.ResourceBlob.ReadInt32(36264)) == Helpers.ResourceBlob.ReadInt32(36268))
                {
                    // Nothing is saved on this path; the alert depends only on whether
                    // ClearanceExists reports a clearance for this id.
                    if (Form4473.ClearanceExists(dataAccess, idno))
                    {
                        alertCount += Helpers.ResourceBlob.ReadInt32(36272);
                        TelvoLio.Alert.Create(Helpers.StringTable.Get(31768) + idno.ToString() + Helpers.StringTable.Get(33336), alertCount, Helpers.ResourceBlob.ReadInt32(36276), Helpers.ResourceBlob.ReadInt32(36280), (eDesktopAlertColor)Helpers.ResourceBlob.ReadInt32(36284), (eAlertPosition)Helpers.ResourceBlob.ReadInt32(36288)).Show();
                    }
                    else
                    {
                        alertCount += Helpers.ResourceBlob.ReadInt32(36292);
                        TelvoLio.Alert.Create(Helpers.StringTable.Get(33459) + idno.ToString() + Helpers.StringTable.Get(32033), alertCount, Helpers.ResourceBlob.ReadInt32(36296), Helpers.ResourceBlob.ReadInt32(36300), (eDesktopAlertColor)Helpers.ResourceBlob.ReadInt32(36304), (eAlertPosition)Helpers.ResourceBlob.ReadInt32(36308)).Show();
                    }
                    LoadStatusList();
                    return;
                }
            }
            else if ((int)MessageBoxEx.Show(grid.Rows[grid.SelectedRows[Helpers.ResourceBlob.ReadInt32(36312)].Index].Cells[Helpers.ResourceBlob.ReadInt32(36316)].Value + Helpers.StringTable.Get(32776), Helpers.StringTable.Get(31755), (MessageBoxButtons)Helpers.ResourceBlob.ReadInt32(36320), (MessageBoxIcon)Helpers.ResourceBlob.ReadInt32(36324), (MessageBoxDefaultButton)Helpers.ResourceBlob.ReadInt32(36328)) == Helpers.ResourceBlob.ReadInt32(36332))
            {
                // With no Form4473 table, nothing is loaded or saved; the same question and the
                // ClearanceExists check decide the alert.
                if (Form4473.ClearanceExists(dataAccess, idno))
                {
                    alertCount += Helpers.ResourceBlob.ReadInt32(36336);
                    TelvoLio.Alert.Create(Helpers.StringTable.Get(31768) + idno.ToString() + Helpers.StringTable.Get(33336), alertCount, Helpers.ResourceBlob.ReadInt32(36340), Helpers.ResourceBlob.ReadInt32(36344), (eDesktopAlertColor)Helpers.ResourceBlob.ReadInt32(36348), (eAlertPosition)Helpers.ResourceBlob.ReadInt32(36352)).Show();
                }
                else
                {
                    alertCount += Helpers.ResourceBlob.ReadInt32(36356);
                    TelvoLio.Alert.Create(Helpers.StringTable.Get(33459) + idno.ToString() + Helpers.StringTable.Get(32033), alertCount, Helpers.ResourceBlob.ReadInt32(36360), Helpers.ResourceBlob.ReadInt32(36364), (eDesktopAlertColor)Helpers.ResourceBlob.ReadInt32(36368), (eAlertPosition)Helpers.ResourceBlob.ReadInt32(36372)).Show();
                }
                // Refreshes the list only after the user answered the question with the expected
                // result.
                LoadStatusList();
            }
        }

        /// <summary>
        /// Calls getCIDForm for the selected id with a value from ResourceBlob, an empty string and
        /// Program.PageLoaded, then picks a success or failure alert from its bool result. Unlike
        /// OnRecordActionClick, it asks no question first.
        /// </summary>
        private void OnRecordCheckClick(object sender, EventArgs e)
        {
            int idno = Convert.ToInt32(grid.Rows[grid.SelectedRows[Helpers.ResourceBlob.ReadInt32(36376)].Index].Cells[Helpers.ResourceBlob.ReadInt32(36380)].Value);
            if (Form4473.getCIDForm(dataAccess, idno, Helpers.ResourceBlob.ReadInt32(36384), "", Program.PageLoaded))
            {
                alertCount += Helpers.ResourceBlob.ReadInt32(36388);
                TelvoLio.Alert.Create(Helpers.StringTable.Get(39735) + idno.ToString() + Helpers.StringTable.Get(39754), alertCount, Helpers.ResourceBlob.ReadInt32(36392), Helpers.ResourceBlob.ReadInt32(36396), (eDesktopAlertColor)Helpers.ResourceBlob.ReadInt32(36400), (eAlertPosition)Helpers.ResourceBlob.ReadInt32(36404)).Show();
            }
            else
            {
                // A false result from getCIDForm still raises alertCount and shows an alert, just
                // with different text.
                alertCount += Helpers.ResourceBlob.ReadInt32(36408);
                TelvoLio.Alert.Create(Helpers.StringTable.Get(30970) + idno.ToString() + Helpers.StringTable.Get(39819), alertCount, Helpers.ResourceBlob.ReadInt32(36412), Helpers.ResourceBlob.ReadInt32(36416), (eDesktopAlertColor)Helpers.ResourceBlob.ReadInt32(36420), (eAlertPosition)Helpers.ResourceBlob.ReadInt32(36424)).Show();
            }
            // Reached on both outcomes, so the list is refreshed after every check.
            LoadStatusList();
        }
    }
}
