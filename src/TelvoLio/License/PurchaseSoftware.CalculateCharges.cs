/*
 * Works out the purchase price shown on the license form. calculateCharges finds the license
 * count, either from a numeric control or by summing the Quantity column of a table, gets a
 * per-license price from getCharges, adds c9262494d36d15d259e755b08e8ded077, and passes the total
 * through CalculateSetupFee. CalculateSetupFee applies any matched promo discount and stores the
 * removed amount in c074194e52e2d9c50e35f649e40d374a5. getPromoCodes downloads the promo list and
 * sets c0609183cbdea8626bbf12763a797ec37 when an entry is active, and calculateCharges looks up
 * codes only while that flag is set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TelvoLio.Utility;
using DevComponents.DotNetBar;
using LogicNP.CryptoLicensing;
using Microsoft.SqlServer.Management.Smo;
using DevComponents.DotNetBar.Controls;


#pragma warning disable 1591

namespace TelvoLio.License
{
    public partial class PurchaseSoftware : OfficeForm
    {
        private void calculateCharges()
        {
            // Cleared first so that a code matched on an earlier call does not linger once the
            // text box stops matching.
            c32b4c51491d93a162395dca7ac39b2cf = false;

            // Price, total and count are reset on every call, because the empty-grid branch
            // returns early and never sums rows.
            c0fc31952703b7c206393cabdf4f6d8c2 = 0;
            ce7eec58bf361ccc50c121272329698a2 = 0;
            totalLicenseCount = 0;
            string percentageCode = string.Empty;

            // Lookup runs only while the promo flag is set and the code box holds text. The
            // non-empty check also stops the lone empty entry left by a failed download from
            // matching.
            if (c0609183cbdea8626bbf12763a797ec37)
            {
                if (ce91064cd68a8bb1994acef05a6368cb7.Text != string.Empty)
                {
                    foreach (string code in cec2a0d6f2e2d4498d32adf4360406574)
                    {
                        // Entries have the form code|discount|start|end, and field 1 goes to
                        // CalculateSetupFee. The first entry whose code equals the box text wins.
                        string[] codes = code.Split('|');

                        if (ce91064cd68a8bb1994acef05a6368cb7.Text == codes[0])
                        {
                            percentageCode = codes[1];
                            c32b4c51491d93a162395dca7ac39b2cf = true;
                            break;
                        }
                    }
                }
            }
            // With no grid rows, the count comes from the numeric control and
            // c9262494d36d15d259e755b08e8ded077 is added once. The Total Licenses label is not
            // updated on this path.
            if (c40e5a0b3894140143cb3c9b6feef2236.Rows.Count < 1)
            {
                c0fc31952703b7c206393cabdf4f6d8c2 = getCharges(Convert.ToInt32(cea8522c2fd052237144490a0a8dfcf50.Value));
                ce7eec58bf361ccc50c121272329698a2 = CalculateSetupFee(percentageCode, c0fc31952703b7c206393cabdf4f6d8c2 * Convert.ToInt32(cea8522c2fd052237144490a0a8dfcf50.Value) + c9262494d36d15d259e755b08e8ded077, Convert.ToInt32(cea8522c2fd052237144490a0a8dfcf50.Value));
                c746b3f625ddce40e89d7af8ee4626cc4.Text = ce7eec58bf361ccc50c121272329698a2.ToString("C", CultureInfo.CurrentCulture);
                totalLicenseCount = Convert.ToInt32(cea8522c2fd052237144490a0a8dfcf50.Value);
                return;
            }

            foreach (DataRow row in c40e5a0b3894140143cb3c9b6feef2236.Rows)
            {
                // Convert.ToInt32 throws on a DBNull Quantity, so every row needs a value.
                totalLicenseCount = totalLicenseCount + Convert.ToInt32(row["Quantity"]);
            }
            cbea96ed8fe30b3c10932358505485caa.Text = "Total Licenses: " + totalLicenseCount.ToString();

            c0fc31952703b7c206393cabdf4f6d8c2 = getCharges(totalLicenseCount);
            // Here c9262494d36d15d259e755b08e8ded077 is multiplied by
            // cdb05848b2ee2c7f9ca64d382ef204c77 after Math.Round, which rounds halves to even, so
            // 2.5 gives 2.
            ce7eec58bf361ccc50c121272329698a2 = CalculateSetupFee(percentageCode, c0fc31952703b7c206393cabdf4f6d8c2 * totalLicenseCount + c9262494d36d15d259e755b08e8ded077 * (double)Math.Round(cdb05848b2ee2c7f9ca64d382ef204c77), totalLicenseCount);
            // The current culture's currency format sets the symbol and separators.
            c746b3f625ddce40e89d7af8ee4626cc4.Text = ce7eec58bf361ccc50c121272329698a2.ToString("C", CultureInfo.CurrentCulture);
        }

        private double CalculateSetupFee(string percentage, double transactionUnitPriceVal, int count)
        {
            double result = 0;

            if (percentage != string.Empty)
            {
                if (percentage.Substring(0, 1) == "%")
                {
                    result = transactionUnitPriceVal * (1 - Convert.ToDouble(percentage.Substring(1, percentage.Length - 1)) / 100);
                    c074194e52e2d9c50e35f649e40d374a5 = transactionUnitPriceVal * (Convert.ToDouble(percentage.Substring(1, percentage.Length - 1)) / 100);
                }
                else if (percentage.Substring(0, 1) == "-")
                {
                    result = transactionUnitPriceVal - Convert.ToDouble(percentage.Substring(1, percentage.Length - 1)) * count;
                    c074194e52e2d9c50e35f649e40d374a5 = Convert.ToDouble(percentage.Substring(1, percentage.Length - 1)) * count;
                }
                else
                {
                    result = transactionUnitPriceVal;
                    c074194e52e2d9c50e35f649e40d374a5 = 0;
                }
            }
            else
            {
                result = transactionUnitPriceVal;
                c074194e52e2d9c50e35f649e40d374a5 = 0;
            }
            return result;
        }

        /// <summary>
        /// The per-license price depends on quantity and a fixed cutoff date. Up to the cutoff, 1
        /// license costs 30, 3 to 5 licenses cost 37 each, and any other count, including 2, costs
        /// 45. After the cutoff, every count costs 30.
        /// </summary>
        private double getCharges(int value)
        {
            double result = 0;

            // DateTime.Today has no time part, so the cutoff day itself still uses the first price
            // table.
            DateTime today = DateTime.Today;
            DateTime lincenseDate = new DateTime(2021, 11, 3);

            if (today <= lincenseDate)
            {
                result = 30;
                if (value == 1)
                {
                    result = 30;
                }
                else if ((value >= 3) && (value <= 5))
                {
                    result = 37;
                }
                else
                {
                    result = 45;
                }
            }
            else
            {
                result = 30;
                if (value == 1)
                {
                    result = 30;
                }
                else if ((value >= 3) && (value <= 5))
                {
                    result = 30;
                }
                else
                {
                    result = 30;
                }
            }

            return result;
        }

        /// <summary>
        /// Splits the downloaded text on &lt;br&gt; and drops empty pieces. Any failure, such as a
        /// network error, an entry with fewer than four fields or an unparseable date, is caught
        /// and yields a single empty entry.
        /// </summary>
        private string[] getPromoCodes()
        {
            string[] result;
            try
            {
                using (WebResponse res = WebRequest.Create("https://store.vendor.example/SoftwareStore/CreditCardTransaction/PromoCodes.txt").GetResponse())
                {
                    using (Stream s = res.GetResponseStream())
                    {
                        using (StreamReader sr = new StreamReader(s))
                        {
                            result = Regex.Split(sr.ReadToEnd(), "<br>").Where(t => !string.IsNullOrEmpty(t)).ToArray();
                        }
                    }
                }

                // check if today is within promo code dates
                foreach (string promoItem in result)
                {
                    string[] codes = promoItem.Split('|');
                    // An entry is active when now lies between its start and end fields, both
                    // inclusive. One active entry is enough to set the flag, and nothing here
                    // clears it.
                    if (DateTime.Now >= DateTime.Parse(codes[2]) && DateTime.Now <= DateTime.Parse(codes[3]))
                    {
                        c0609183cbdea8626bbf12763a797ec37 = (true);
                    }
                }
                if (c0609183cbdea8626bbf12763a797ec37)
                {
                    // The promo label and code box are shown only when some code is active.
                    cc40978f9d6d8605c577f8cf486f9d82b.Visible = (true);
                    ce91064cd68a8bb1994acef05a6368cb7.Visible = (true);
                }
            }
            catch (Exception)
            {
                result = new string[] { string.Empty };
            }

            return result;
        }

        #region " Windows Form Designer generated code "

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // FormDisposing is set before c7fed4e81fe6d7b9524e7618ccf44cfdd is disposed, so it
                // is already true while that disposal runs.
                if (!(c7fed4e81fe6d7b9524e7618ccf44cfdd == null))
                {
                    FormDisposing = true;
                    c7fed4e81fe6d7b9524e7618ccf44cfdd.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
