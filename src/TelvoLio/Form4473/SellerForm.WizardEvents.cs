/*
 * Handles the seller form's wizard events. On finish, inputs are cleared and refilled from
 * dataGrid2 rows, then the form is validated and saved. Going back runs two searches for the
 * shared recordId, clears three pages, then resets the selected page and recordId. Before a page
 * change, the content panel gets a new WAPistolFormUCNew bound to recordId if it is empty;
 * otherwise any matching control saves its service items.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Form4473
{
    public partial class SellerForm : OfficeForm
    {
        private void OnWizardFinishing(
            object sender,
            CancelEventArgs e)
        {
            // Clearing first means the fields hold only values filled from the grid rows below.
            ClearInputs();

            // The start row, step and cell index all come from the constant table. Each visited
            // row's cell value becomes a string key for database.GetRowValues.
            for (
                int
                rowIndex = Helpers.IntConstants.Get(28124);
                rowIndex < dataGrid2.Rows.Count;
                rowIndex += Helpers.IntConstants.Get(28132))
            {
                PopulateFieldsFromRow(
                    database.GetRowValues(
                        dataGrid2
                            .Rows[rowIndex]
                            .Cells[Helpers.IntConstants.Get(28128)]
                            .Value
                            .ToString()));
            }

            // A save is tried only after validation passes, and the accept button changes only if
            // the save also succeeds.
            if (ValidateForm())
            {
                if (SaveForm())
                {
                    formWizard.FormAcceptButton =
                        (eWizardFormAcceptButton)Helpers.IntConstants.Get(28136);
                }
            }
            else
            {
                e.Cancel = Helpers.IntConstants.Get(28140) != 0;
            }
        }

        private void OnWizardBack(
            object sender,
            CancelEventArgs e)
        {
            // Exceptions from either search are caught, so the pages are still cleared and
            // recordId is still reset.
            try
            {
                Search4473.Search4473ByString(database,
                    recordId,
                    string.Empty,
                    Helpers.IntConstants.Get(28144));

                _ = Search4473.checkForExistingGunIn4473(database, recordId);
            }
            catch (Exception)
            {
            }

            ClearPage(sellerPage);
            ClearPage(reviewPage);
            ClearPage(summaryPage2);

            formWizard.SelectedPageIndex = Helpers.IntConstants.Get(28148);
            // recordId is reset only after the searches, which need its old value.
            recordId = Helpers.IntConstants.Get(28152);
        }

        private void OnSummaryPageShow(
            object sender,
            CancelEventArgs e)
        {
            ProcessSignatures();
        }

        private void OnBeforePageChange(
            object sender,
            WizardCancelPageChangeEventArgs e)
        {
            // An empty panel means the control has not been created yet. It is added with the
            // current recordId, and nothing is saved on this change.
            if (contentPanel.Controls.Count == 0)
            {
                WAPistolFormUCNew serviceFormUC =
                    new WAPistolFormUCNew { _4473ID = recordId };
                contentPanel
                    .Controls
                    .Add(serviceFormUC,
                        Helpers.IntConstants.Get(28156),
                        Helpers.IntConstants.Get(28160));
                return;
            }
            foreach (Control theControl in contentPanel.Controls)
            {
                // Controls are matched by full type-name string. A match gathers service IDs,
                // updates the items, then saves them, in that order.
                if (theControl.GetType()
                        .ToString() == Helpers.StringResources.GetString(35276))
                {
                    WAPistolFormUCNew serviceFormUC = theControl
                        as WAPistolFormUCNew;
                    serviceFormUC.ReturnServicesIDsInvolved();
                    serviceFormUC.UpdateServiceItems();
                    serviceFormUC.SaveServiceItems();
                }
            }
        }

        private void OnSellerPageShow(
            object sender,
            CancelEventArgs e)
        {
            // The summary page handler also runs ProcessSignatures when its page shows.
            ProcessSignatures();
        }
    }
}
