/*
 * Drives the last stage of a license purchase from the PurchaseSoftware form. On load, it fills a
 * PurchaseSummary dialog from the form's fields and waits for the user to confirm. After a
 * confirmation without a request for changes, it builds a table from the checked add-on
 * checkboxes. It then either runs a ProcessPurchase dialog before recording the license through
 * CreateQBLicense_DB, or records it straight away when ce7eec58bf361ccc50c121272329698a2 is 100.0
 * or more. The notpurchased flag decides at the end whether the activation check runs and the form
 * closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Windows.Forms;  
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Microsoft.Win32;

namespace TelvoLio.License
{
    public partial class PurchaseSoftware : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Shows the purchase summary and processes the license purchase.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PurchaseSoftware_Load(object sender, EventArgs e)
        {
            bool processPay = false;
            // The flag is reset on every load, so an earlier cancel or failed payment does not
            // carry over into this attempt.
            notpurchased = false;
            // Without a window handle the method stops here, before any dialog is shown, leaving
            // notpurchased false.
            if (!this.IsHandleCreated)
                return;
            this.ce9d476c9b9c5c7631533896fe06566b8.Visible = false;
            PurchaseSummary proms = new PurchaseSummary();
            try
            {
                // The site count is never shown as zero: an empty table counts as 1, so 0 rows
                // gives 1 and 3 rows gives 3.
                int addonInt = (this.c40e5a0b3894140143cb3c9b6feef2236.Rows.Count == 0 ? 1 : this.c40e5a0b3894140143cb3c9b6feef2236.Rows.Count);
                proms.labelXSites.Text = addonInt.ToString();
                proms.labelXLicenses.Text = totalLicenseCount.ToString();
                // The "c2" format gives currency with two decimals in the user's culture, so
                // 1234.5 shows as $1,234.50 under en-US.
                proms.labelXCost.Text = c0fc31952703b7c206393cabdf4f6d8c2.ToString("c2", CultureInfo.CurrentCulture);
                // The coupon and discount lines are filled only when the coupon text box holds
                // text. Otherwise their captions are hidden.
                if (!string.IsNullOrEmpty(this.ce91064cd68a8bb1994acef05a6368cb7.Text))
                {
                    proms.labelXCoupon.Text = this.ce91064cd68a8bb1994acef05a6368cb7.Text;
                    proms.labelXDiscount.Text = c074194e52e2d9c50e35f649e40d374a5.ToString("c2", CultureInfo.CurrentCulture);
                    proms.codeUsed = true;
                    proms.goodCode = c32b4c51491d93a162395dca7ac39b2cf;
                }
                else
                {
                    proms.labelX4.Visible = false;
                    proms.labelX5.Visible = false;
                }
                // Add-on lines appear only for a positive add-on count. The count is multiplied by
                // the sites, so 2 add-ons on 3 sites shows 6.
                if (c5c328730de066625894ebd7997ebe3be > 0)
                {
                    proms.labelXAddonCount.Text = (c5c328730de066625894ebd7997ebe3be * addonInt).ToString();
                    proms.labelXAddonCost.Text = c9262494d36d15d259e755b08e8ded077.ToString("c2", CultureInfo.CurrentCulture);
                }
                else
                {
                    proms.labelX7.Visible = false;
                    proms.labelX9.Visible = false;
                }
                proms.labelXPrice.Text = this.c746b3f625ddce40e89d7af8ee4626cc4.Text;
                // ShowDialog blocks until the summary closes. Its flags are read before the
                // finally block disposes it.
                DialogResult sdr = proms.ShowDialog();
                processPay = proms.processpay;
                makeChanges = proms.makeChanges;
            }
            finally
            {
                if (proms != null)
                    proms.Dispose();
            }
            // Payment runs only when the user confirmed and did not ask to make changes. Any other
            // answer marks the purchase as not made.
            if (processPay && !makeChanges)
            {
                if (ce7eec58bf361ccc50c121272329698a2 < 100.0)
                {
                    // An empty license table is refilled here so that ProcessPurchase and
                    // CreateQBLicense_DB receive populated rows.
                    if (c40e5a0b3894140143cb3c9b6feef2236.Rows.Count == 0)
                    {
                        c40e5a0b3894140143cb3c9b6feef2236 = PopulateLicenseinfoFields();
                    }
                    // One row is added per checked add-on box, each holding a product key and a
                    // total key. Only the CAL row uses _CALLicense as its total key; the others
                    // use _ProductAddOn.
                    DataTable dtAddons = new DataTable();
                    DataColumn dcProductKey = dtAddons.Columns.Add(Registration._FFLProductKey, typeof(string));
                    DataColumn dcTotalKey = dtAddons.Columns.Add(Registration._TotalProductKey, typeof(string));
                    DataRow drAddon;
                    if (ce1079e3fd37b3d73ba433e5fc0509a99.Checked)
                    {
                        drAddon = dtAddons.NewRow();
                        drAddon[dcProductKey.ColumnName] = Registration._ProductKeyId;
                        drAddon[dcTotalKey.ColumnName] = Registration._ProductAddOn;
                        dtAddons.Rows.Add(drAddon);
                    }
                    if (ca1e4a73f2f5dd1d7b3f39684c4ceb025.Checked)
                    {
                        drAddon = dtAddons.NewRow();
                        drAddon[dcProductKey.ColumnName] = Registration._CALLicenseId;
                        drAddon[dcTotalKey.ColumnName] = Registration._CALLicense;
                        dtAddons.Rows.Add(drAddon);
                    }
                    if (c0e4af8c6d7905daccbce18821f4af07a.Checked)
                    {
                        drAddon = dtAddons.NewRow();
                        drAddon[dcProductKey.ColumnName] = Registration._TrainingLicenseId;
                        drAddon[dcTotalKey.ColumnName] = Registration._ProductAddOn;
                        dtAddons.Rows.Add(drAddon);
                    }
                    if (ccb70b5017b6a27fe6cd5e33ae384112a.Checked)
                    {
                        drAddon = dtAddons.NewRow();
                        drAddon[dcProductKey.ColumnName] = Registration._PerDiemLicenseId;
                        drAddon[dcTotalKey.ColumnName] = Registration._ProductAddOn;
                        dtAddons.Rows.Add(drAddon);
                    }
                    // AcceptChanges keeps the rows but marks them Unchanged before the table is
                    // handed on.
                    dtAddons.AcceptChanges();
                    bool ccSuccess;
                    bool licSuccess;
                    ProcessPurchase pp = new ProcessPurchase(SetCopyPeice());
                    try
                    {
                        pp.licenseInfoDT = c40e5a0b3894140143cb3c9b6feef2236;
                        pp.addonDT = dtAddons;
                        pp.totalLicenseCount = totalLicenseCount;
                        // The result flags and the license code are copied out while the dialog is
                        // still alive, before it is disposed.
                        DialogResult scdr = pp.ShowDialog();
                        ccSuccess = pp.ccSuccess;
                        licSuccess = pp.licSuccess;
                        TelvoLioLicenseCode = pp.oneLicense;
                    }
                    finally
                    {
                        if (pp != null)
                            pp.Dispose();
                    }
                    // The license is recorded only after a successful card payment. If the license
                    // step itself failed, a task dialog is shown afterwards.
                    if (ccSuccess)
                    {
                        // The two-element discount array stays with both entries null unless
                        // c32b4c51491d93a162395dca7ac39b2cf is true. When true, it holds the
                        // coupon text and the formatted discount.
                        string[] disc = new string[2];
                        if (c32b4c51491d93a162395dca7ac39b2cf)
                        {
                            disc[0] = this.ce91064cd68a8bb1994acef05a6368cb7.Text;
                            disc[1] = c074194e52e2d9c50e35f649e40d374a5.ToString("c2", CultureInfo.CurrentCulture);
                        }
                        ce83e6d21a0d7d18036ac37f1d60690c9.CreateQBLicense_DB(c40e5a0b3894140143cb3c9b6feef2236, SetCopyPeice(), disc, c32b4c51491d93a162395dca7ac39b2cf, c0fc31952703b7c206393cabdf4f6d8c2, ce7eec58bf361ccc50c121272329698a2, totalLicenseCount, true, dtAddons);
                        if (!licSuccess)
                        {
                            eTaskDialogResult contactSupportToGetLicense = TaskDialog.Show(CreateTaskDialogInfo());
                        }
                    }
                    else
                    {
                        // A failed payment leaves the form open, because the closing block below
                        // is skipped.
                        this.notpurchased = true;
                    }
                }
                else
                {
                    // In this branch no payment dialog is shown. The license is recorded directly
                    // with the same arguments as the paid path, and the user is told to activate.
                    string[] disc = new string[2];
                    if (c32b4c51491d93a162395dca7ac39b2cf)
                    {
                        disc[0] = this.ce91064cd68a8bb1994acef05a6368cb7.Text;
                        disc[1] = c074194e52e2d9c50e35f649e40d374a5.ToString("c2", CultureInfo.CurrentCulture);
                    }
                    DataTable dtAddons = new DataTable();
                    DataColumn dcProductKey = dtAddons.Columns.Add(Registration._FFLProductKey, typeof(string));
                    DataColumn dcTotalKey = dtAddons.Columns.Add(Registration._TotalProductKey, typeof(string));
                    DataRow drAddon;
                    if (ce1079e3fd37b3d73ba433e5fc0509a99.Checked)
                    {
                        drAddon = dtAddons.NewRow();
                        drAddon[dcProductKey.ColumnName] = Registration._ProductKeyId;
                        drAddon[dcTotalKey.ColumnName] = Registration._ProductAddOn;
                        dtAddons.Rows.Add(drAddon);
                    }
                    if (ca1e4a73f2f5dd1d7b3f39684c4ceb025.Checked)
                    {
                        drAddon = dtAddons.NewRow();
                        drAddon[dcProductKey.ColumnName] = Registration._CALLicenseId;
                        drAddon[dcTotalKey.ColumnName] = Registration._CALLicense;
                        dtAddons.Rows.Add(drAddon);
                    }
                    if (c0e4af8c6d7905daccbce18821f4af07a.Checked)
                    {
                        drAddon = dtAddons.NewRow();
                        drAddon[dcProductKey.ColumnName] = Registration._TrainingLicenseId;
                        drAddon[dcTotalKey.ColumnName] = Registration._ProductAddOn;
                        dtAddons.Rows.Add(drAddon);
                    }
                    if (ccb70b5017b6a27fe6cd5e33ae384112a.Checked)
                    {
                        drAddon = dtAddons.NewRow();
                        drAddon[dcProductKey.ColumnName] = Registration._PerDiemLicenseId;
                        drAddon[dcTotalKey.ColumnName] = Registration._ProductAddOn;
                        dtAddons.Rows.Add(drAddon);
                    }
                    dtAddons.AcceptChanges();
                    ce83e6d21a0d7d18036ac37f1d60690c9.CreateQBLicense_DB(c40e5a0b3894140143cb3c9b6feef2236, SetCopyPeice(), disc, c32b4c51491d93a162395dca7ac39b2cf, c0fc31952703b7c206393cabdf4f6d8c2, ce7eec58bf361ccc50c121272329698a2, totalLicenseCount, true, dtAddons);
                    TaskDialogInfo taskDialogInfoSCheck = CreateTaskDialogInfo();
                    taskDialogInfoSCheck.Title = "You have recorded your license.";
                    taskDialogInfoSCheck.Header = "You have another license.";
                    taskDialogInfoSCheck.Text = "This license has been recorded.  Now activate your software with this license file.";
 
                    eTaskDialogResult resultQB = TaskDialog.Show(taskDialogInfoSCheck);
 
                    // PerformClick raises that button's Click event, so its handler runs next,
                    // right after the message is dismissed.
                    cd036f0a1c5786dc94a88306220c2e481.PerformClick();
                }
            }
            else
            {
                this.notpurchased = true;
            }
            // The activation check and closing happen only when neither a refusal nor a failed
            // payment set notpurchased.
            if (!notpurchased)
            {
                CheckForActivationKeyDB();
                this.Close();
            }
        }

        /// <summary>
        /// Execute on cancel button response.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancelling still runs the activation check before closing, unlike a failed purchase,
            // which leaves the form open.
            this.notpurchased = true;
            CheckForActivationKeyDB();
            this.Close();
        }

        /// <summary>
        /// This event handler item is in support of keeping the selection synced with the form inputs.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxXAddon_CheckedChanged(object sender, EventArgs e)
        {
            // The "as" cast yields null when the sender is not a CheckBoxX, and that null is
            // passed on to UpdateAddOns unchanged.
            CheckBoxX cx = sender as CheckBoxX;
            UpdateAddOns(cx);
        }
    }
}
