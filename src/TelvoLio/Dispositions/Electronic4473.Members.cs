using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The members of the electronic 4473 window that its other parts call and that stand in none of them, written
    /// from those calls.
    /// </summary>
    public partial class Electronic4473
    {
        /// <summary>The kept copy's file name: date stamp, sale id and item id.</summary>
        private const string F4473_FormatString = "4473_{1}_{2}_{0}.pdf";

        /// <summary>The date stamp of the kept copy's file name.</summary>
        private const string DateStampFormat = "MM_dd_yyyy";

        /// <summary>The folder under the documents folder the 4473 PDFs are kept in (the one CreatePDF.create4473Form saves to).</summary>
        private const string ApplicationDocuments = @"\Brightwater TelvoLio\";

        /// <summary>The status grid's column of the 4473's id (Status.id, the row's key).</summary>
        private const string SaleIdColumn = "id";

        /// <summary>The status grid's column that describes the row (its status text).</summary>
        private const string DescriptionColumn = "status_text";

        /// <summary>The caption of the window's questions: the program's name.</summary>
        private static string FormatInfoTitle
        {
            get { return Resources.STR_APPLICATION_NAME; }
        }

        /// <summary>Reloads the list of forms.</summary>
        private void LoadForm()
        {
            LoadStatuses();
        }

        /// <summary>Lets the open inquiry and vendor reference windows rematch the changed records.</summary>
        private void UpdateRepairs()
        {
            RefreshOpenForms();
        }

        /// <summary>Empties the buyer boxes and the transfer fields after a save.</summary>
        private void ClearControls()
        {
            ResetForm();
            ClearTransferFields();
        }

        /// <summary>Checks the form before it is submitted: its required boxes are filled, and their values are stored with it (SaveDisposition).</summary>
        private bool CreateErrors()
        {
            return SaveDisposition();
        }

        /// <summary>
        /// The check did not allow the transfer on the disposition date: the form's proceed answers are cleared, so the
        /// form is recorded and printed without a transfer.
        /// </summary>
        private void NFAProcessFailed()
        {
            form4473.Nics_Proceed = 0;
            form4473.Nics_Later_Proceed = 0;
        }

        /// <summary>Shows the saved notice for the form and starts the refresh of the list.</summary>
        private void StartTimer(string message, F4473 form)
        {
            runningTotal += 1;
            new Alert(string.Concat(message, " ", form.ID), runningTotal, 5, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
            refreshTimer.Start();
        }

        /// <summary>Puts the print box back to its starting state (checked for the accounts that always print).</summary>
        private void ResetOverrideCheckBox(string customerPhone)
        {
            printCheckBox.Checked = SecurityValidationFacade.IsFan();
        }

        /// <summary>Lets the saved form be taken (the action button).</summary>
        private void EnableDownloadButton()
        {
            ActionButton.Enabled = true;
        }

        /// <summary>Prints the transfer receipt of the saved form.</summary>
        private void ShowPrintForm()
        {
            PrintForm(form4473.ID.ToString());
        }

        /// <summary>
        /// The form number from its template: "{0}" in the template stands for the number (a template with no
        /// placeholder is used as it is).
        /// </summary>
        private static string ReplacePlaceHolders(int number, string template)
        {
            return template.Replace("{0}", number.ToString());
        }

        /// <summary>Removes the background check record (the status row) of the form.</summary>
        private void RemoveBackgroundRecord(int saleId)
        {
            using (DataAccess dataAccess = new DataAccess())
            {
                dataAccess.DeleteStatus(saleId);
            }
        }

        /// <summary>
        /// The firearms take a final type (DROS, Global._UseDROS): the mode in which LoadFirearmItems shows the grid's
        /// type columns, and each firearm then needs its type before the form prints.
        /// </summary>
        private bool rdd_IsBA()
        {
            return AmberHarbor.InvokeStatic();
        }
    }
}
