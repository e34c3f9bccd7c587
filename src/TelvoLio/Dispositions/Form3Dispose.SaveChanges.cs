/*
 * Records a disposition for each row of changedTable, then writes the related user records, alerts
 * the user, updates QuickBooks and the inventory flow entry, and refreshes other open forms.
 * SaveChanges drives the whole path. Each row is inserted first, so a duplicate can stop the save
 * before anything else is written. ClearInputs then resets the form for the next entry, and
 * ResetClicked reaches it directly. RefreshOpenForms and PersistTable are helpers called only
 * after the user records are inserted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TelvoLio.Utility;
using DevComponents.DotNetBar;
using TelvoLio.Core;
using TelvoLio.QuickBooks;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// User control for disposition records
    /// </summary>
    public partial class Form3Dispose : System.Windows.Forms.UserControl
    {
        private void SaveChanges(object sender, EventArgs e)
        {
            string sInserted = string.Empty;
            int x = 0;
            // Inserts the rows one at a time in table order, which lets a duplicate roll back
            // exactly the rows already handled.
            foreach (DataRow dr in changedTable.Rows)
            {
                if (Inventory.InsertNewDisposition(connection, Convert.ToInt32(dr["InventoryKeyID"]), dateInput.Value.ToString()) == "Duplicate")
                {
                    // The counter grows by 100 before each alert and is passed to the alert
                    // formatter.
                    lastRefreshTicks += 100;
                    string sString = "Duplicate Entry Found for item: " + Convert.ToString(dr["ItemNo"]) + " in Inventory!";
                    FFLExceptionHandler.DesktopAlert(FFLMessageHandler.FormatTextStringHard(sString, lastRefreshTicks, 11, 13, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Blue, DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft));
                    // Returns without clearing the inputs, so the user can correct them. The rows
                    // marked disposed earlier in this loop are unmarked again, so the corrected save
                    // takes them with their user records and history entry.
                    foreach (DataRow done in changedTable.Rows.Cast<DataRow>().TakeWhile(row => row != dr))
                    {
                        connection.ExecuteWithValues("UPDATE dbo.[firearms] SET [dispositiondate] = NULL WHERE [id] = @id", new { id = Convert.ToInt32(done["InventoryKeyID"]) });
                    }
                    return;
                }

                // Builds a comma-separated list of inserted keys, for example keys 12 then 15 give
                // "12, 15". The list is later passed to UpdateInventoryFlowItemNo.
                sInserted = x == 0 ? Convert.ToString(dr["InventoryKeyID"]) : sInserted + ", " + Convert.ToString(dr["InventoryKeyID"]);
                x++;
            }
            string sQueryString;
            // Up to five rows get a fixed sentence, while more get a count, for example 7 rows
            // give "7 items".
            if (changedTable.Rows.Count <= 5)
            {
                sQueryString = "Disposition Recorded for item(s).";
            }
            else
            {
                int j = changedTable.Rows.Count;
                sQueryString = j.ToString() + " items";
            }
            // The manufacturer of the first source row is appended with no separator, so
            // sourceTable must hold at least one row.
            sQueryString = sQueryString + Convert.ToString(sourceTable.Rows[0]["Manufacturer"]);
            // Everything after the disposition inserts runs only when the user records are
            // written. Otherwise the inputs are still cleared below.
            if (FFLDataHandler.InsertCoresUsers(connection, dateInput.Value.ToString(), sourceTable, changedTable, SecurityManagement.GetCurrentUserName()))
            { 
                PersistTable(changedTable);
                lastRefreshTicks += 100;
                FFLExceptionHandler.DesktopAlert(FFLMessageHandler.FormatTextStringHard(sQueryString, lastRefreshTicks, 11, 13, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Blue, DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft));
                // In read-write QuickBooks mode a full connection is made, and otherwise
                // OpenConnection is called. AddNewDisposition follows in both cases.
                if (WorkSpaceData.QuickBooksMode() && WorkSpaceData.QuickBooksModeReadWrite())
                {
                    QuickBooksManagement.ConnectToQuickBooks(connection, Convert.ToInt32(sourceTable.Rows[0]["QBEnterprisePath"]));
                }
                else
                {
                    bool bResult = QuickBooksManagement.OpenConnection(connection, Convert.ToInt32(sourceTable.Rows[0]["QBEnterprisePath"]));
                }

                bool bResult2 = QuickBooksManagement.AddNewDisposition(connection, Convert.ToInt32(sourceTable.Rows[0]["QBEnterprisePath"]), 1, DateTime.Now);
                string sString2 = "CurrentFifoDatabasePath";
                Inventory.UpdateInventoryFlowItemNo(connection, sString2, Convert.ToInt32(sourceTable.Rows[0]["FlowItemNo"]), 0, referenceBox.Text.ToUpper().Trim(), sInserted, dateInput.Text, messageBox.Text.Trim());
                RefreshOpenForms();
            }
            // Reached after a successful insert or a failed InsertCoresUsers. It is not reached
            // after a duplicate, which returns early.
            ClearInputs2();
            ClearInputs();
        }

        private void ResetClicked(object sender, EventArgs e)
        {
            ClearInputs();
        }

        /// <summary>
        /// Empties every text input and reloads the pages and the first page of line items. It then
        /// re-enables editing and clears hasChanges.
        /// </summary>
        private void ClearInputs()
        {
            amountTextBox2.Text = string.Empty;
            descriptionTextBox.Text = string.Empty;
            codeBox.Text = string.Empty;
            amountTextBox.Text = string.Empty;
            noteTextBox.Text = string.Empty;
            dateTextBox.Text = string.Empty;
            messageBox.Text = string.Empty;
            referenceBox.Text = string.Empty;
            // The date is reset to now only when no user records exist for the ammunition
            // disposition, so otherwise the chosen date is kept.
            if (!Inventory.CoresUsersExist(connection, FFLDataHandler.AmmunitionInDisposition()))
            {
                dateInput.SetValue(DateTime.Now);
            }

            LoadPages();
            LoadLineItems(0);
            lineItemsGrid.Refresh();
            detailsPanel.Enabled = true;
            saveButton.Enabled = true;
            hasChanges = false;
        }

        /// <summary>
        /// Makes two passes over the workspace form collection, one per form type. Each pass tells
        /// every matching open form to clear its data.
        /// </summary>
        private static void RefreshOpenForms()
        {
            System.Collections.IEnumerator enumerator = default(System.Collections.IEnumerator);
            try
            {
                for (enumerator = WorkSpaceData.FormCollection().GetEnumerator(); enumerator.MoveNext();)
                {
                    Form f = (Form)enumerator.Current;
                    // An exact type comparison, so forms of a derived type are not matched.
                    if (f.GetType() == typeof(TelvoLio.Inquire.Inquiry))
                    {
                        TelvoLio.Inquire.Inquiry ff = (TelvoLio.Inquire.Inquiry)f;
                        ff.ClearDataforNewQuery();
                    }
                }
            }
            finally
            {
                // Disposes the enumerator when it implements IDisposable, matching what a foreach
                // loop would do.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null) disposable.Dispose();
            }

            try
            {
                for (enumerator = WorkSpaceData.FormCollection().GetEnumerator(); enumerator.MoveNext();)
                {
                    Form f = (Form)enumerator.Current;
                    if (f.GetType() == typeof(TelvoLio.VendorReport.ReferenceReport))
                    {
                        TelvoLio.VendorReport.ReferenceReport v = (TelvoLio.VendorReport.ReferenceReport)f;
                        v.ClearDataforNewQuery();
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null) disposable.Dispose();
            }
        }

        /// <summary>
        /// Builds user records from the changed rows only when the workspace includes users.
        /// Otherwise it does nothing.
        /// </summary>
        private void PersistTable(DataTable dt)
        {
            if (WorkSpaceData.boIncludeUsers())
            {
                DataTable dtCoresUsers = BuildDetailTable();
                session.BuildCoresUsers(dt, dtCoresUsers, FFLDataHandler.AmmunitionInDisposition(), WorkSpaceData.boIncludePrint());
            }
        }
    }
}
