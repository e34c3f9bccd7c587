/*
 * Copies values from a data row into the named objects of a label document, runs status updates on
 * the UI thread from a worker thread, and puts the edit form's fields back to their starting
 * state. ParseEntries matches each object name against pairs of resource strings to choose a row
 * column. StartBackgroundLoad and InvokeOnUiThread share the backgroundLoadRunning field, which
 * the first reads as a guard and both write. ResetFormValues sets its state fields, checkboxes,
 * text boxes, combo boxes, date pickers and buttons in turn, then calls ClearAllTextBoxes.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Utility;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Singletons;

namespace TelvoLio.Core.UI
{
    public partial class EditFirearmForm : OfficeForm
    {
        private void ParseEntries(DataRow currentRow)
        {
            // With no label document there is nothing to fill, so the row is never read.
            if (labelDocument == null)
            {
                return;
            }

            IEnumerable<string> objectNames = labelDocument.GetObjectNames();
            foreach (string current in objectNames)
            {
                // Null or empty object names are skipped and never matched.
                if (string.IsNullOrEmpty(current))
                {
                    continue;
                }

                // Column stays null when no branch matches, so that object's text is left as it
                // was.
                string column = null;
                // Each branch accepts either of two object names and maps both to the same column,
                // so a document that uses either name gets the same value.
                if (current == StringResources.GetString(186340) || current == StringResources.GetString(186463))
                {
                    column = StringResources.GetString(11086);
                }
                else if (current == StringResources.GetString(186381) || current == StringResources.GetString(186498))
                {
                    column = StringResources.GetString(11050);
                }
                else if (current == StringResources.GetString(186422) || current == StringResources.GetString(186533))
                {
                    column = StringResources.GetString(11134);
                }
                else if (current == StringResources.GetString(186568) || current == StringResources.GetString(186591))
                {
                    column = StringResources.GetString(32678);
                }
                else if (current == StringResources.GetString(186608) || current == StringResources.GetString(186635))
                {
                    column = StringResources.GetString(11075);
                }
                else if (current == StringResources.GetString(186656))
                {
                    column = StringResources.GetString(11159);
                }

                if (column != null)
                {
                    // The DataRow indexer throws if the column is not in the row's table;
                    // Convert.ToString turns a DBNull cell into an empty string.
                    labelDocument.SetObjectText(current, Convert.ToString(currentRow[column]));
                }
            }
        }

        /// <summary>
        /// Event handler that starts a worker thread running InvokeOnUiThread, unless
        /// backgroundLoadRunning is already set.
        /// </summary>
        private void StartBackgroundLoad(object sender, System.EventArgs e)
        {
            if (backgroundLoadRunning)
            {
                return;
            }
            Thread thread = new Thread(InvokeOnUiThread);
            // IsBackground decides whether this thread can keep the process alive after the form
            // closes.
            thread.IsBackground = IntConstants.GetFlag(72516) != 0;
            thread.Start();
            // This write after Start sets the field that the guard above checks on the next call.
            backgroundLoadRunning = IntConstants.GetFlag(72520) != 0;
        }

        /// <summary>
        /// Runs on the worker thread; Invoke hands UpdateStatusMessages to the form's UI thread and
        /// waits until it returns.
        /// </summary>
        private void InvokeOnUiThread()
        {
            try
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(UpdateStatusMessages));
            }
            catch
            {
            }
            // Every exception from Invoke is caught, so this write to backgroundLoadRunning runs
            // even when the call fails, for example after the form's handle is gone.
            backgroundLoadRunning = IntConstants.GetFlag(72524) != 0;
        }

        /// <summary>
        /// Sets the form's state fields, checkboxes, combo indices and button states from
        /// constants, and empties the text fields.
        /// </summary>
        private void ResetFormValues()
        {
            hasPendingChanges = IntConstants.GetFlag(72528) != 0;
            useAlternateFields = IntConstants.GetFlag(72532) != 0;
            ckbFopOrFfl.Checked = IntConstants.GetFlag(72536) != 0;
            ckbConsolidate.Checked = IntConstants.GetFlag(72540) != 0;
            ckbOverrideReadOnly.Checked = IntConstants.GetFlag(72544) != 0;
            txtBarrelManualEntry.Text = string.Empty;
            txtChamberOneManual.Text = string.Empty;
            txtChamberTwoManual.Text = string.Empty;
            selectedId = IntConstants.GetFlag(72548);
            txtBarrel.Text = string.Empty;
            txtAccessories.Text = string.Empty;
            txtCaliber1.Text = string.Empty;
            txtCaliber2.Text = string.Empty;
            txtDealerSerial.Text = string.Empty;
            cboFirearmAction.SelectedIndex = IntConstants.GetFlag(72552);
            txtDescription.Text = string.Empty;
            txtGrip.Text = string.Empty;
            txtStock.Text = string.Empty;
            txtForeSightManufacturer.Text = string.Empty;
            txtManufacturer.Text = string.Empty;
            txtMisc.Text = string.Empty;
            txtModel.Text = string.Empty;
            txtSerialNumber.Text = string.Empty;
            txtDateAcquired.Text = string.Empty;
            // Value is set after Text is cleared, so the picker ends up showing the current time
            // rather than staying blank.
            txtDateAcquired.Value = DateTime.Now;
            cboFirearmCategory.SelectedIndex = IntConstants.GetFlag(72556);
            txtNotes.Text = string.Empty;
            txtReceiversServiced.Text = string.Empty;
            txtSights.Text = string.Empty;
            txtImporter.Text = string.Empty;
            txtFinish.Text = string.Empty;
            txtCalibersServiced.Text = string.Empty;
            txtDateSold.Text = string.Empty;
            // Same order as the acquired date: Text is cleared first, then Value is set to now.
            txtDateSold.Value = DateTime.Now;
            txtLeatherEllaVanNumber.Text = string.Empty;
            txtCaliber2Manual.Text = string.Empty;
            txtLicenseNumber.Text = string.Empty;
            inputBox.Text = string.Empty;
            btnBarrelReset.Enabled = IntConstants.GetFlag(72560) != 0;
            ActionButton.Enabled = IntConstants.GetFlag(72564) != 0;
            btnChamberOneReset.Enabled = IntConstants.GetFlag(72568) != 0;
            btnChamberTwoReset.Enabled = IntConstants.GetFlag(72572) != 0;
            txtPurchaserName.Text = string.Empty;
            txtPurchaserAddress.Text = string.Empty;
            txtPurchaserCity.Text = string.Empty;
            txtPurchaserState.Text = string.Empty;
            txtPurchaserZip.Text = string.Empty;
            txtSellerName.Text = string.Empty;
            txtSellerAddress.Text = string.Empty;
            txtSellerCity.Text = string.Empty;
            txtSellerState.Text = string.Empty;
            txtSellerZip.Text = string.Empty;
            txtSellerLicense.Text = string.Empty;
            txtInvoiceNumber.Text = string.Empty;
            txtCost.Text = string.Empty;
            txtPrice.Text = string.Empty;
            txtWeight.Text = string.Empty;
            txtCondition.Text = string.Empty;
            // ClearAllTextBoxes runs last, after all the explicit resets above.
            ClearAllTextBoxes();
        }
    }
}
