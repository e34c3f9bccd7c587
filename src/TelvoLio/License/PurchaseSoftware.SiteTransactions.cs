/*
 * Handles the site-related choices on the software purchase form. Add-on check boxes move two
 * running totals up or down. Changing the site count opens a SiteLicenseBuilder dialog whose
 * returned DataTable replaces the stored site table, and the define-sites button reopens that
 * dialog on the existing table. Each handler calls txtPrice afterward so the price is recomputed.
 * Two helpers copy form input into a one-row transaction DataTable and a Customer_Info object.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.License
{
    
    public partial class PurchaseSoftware : OfficeForm
    {
        /// <summary>
        /// Shared by the add-on check boxes: the sender's Name selects the price, and any box other
        /// than ckSiteRedo, ckSiteMigration or ckSiteTraining keeps the 65.95 default.
        /// </summary>
        private void ckRedo_CheckedChanged(DevComponents.DotNetBar.Controls.CheckBoxX sender)
        {
            double amt = 65.95;
            string name = sender.Name;
            if (name == ckSiteRedo.Name)
            {
                amt = 49.95;
            }
            else if (name == ckSiteMigration.Name)
            {
                amt = 79.95;
            }
            else if (name == ckSiteTraining.Name)
            {
                amt = 150.00;
            }
            // Checking adds 20 to one total and the price to the other, and unchecking subtracts
            // the same amounts, so checking and then unchecking ckSiteTraining adds and then
            // removes exactly 150.00.
            if (sender.Checked)
            {
                c5c328730de066625894ebd7997ebe3be += 20;
                c9262494d36d15d259e755b08e8ded077 += amt;
            }
            else
            {
                c5c328730de066625894ebd7997ebe3be -= 20;
                c9262494d36d15d259e755b08e8ded077 -= amt;
            }
            txtPrice();
        }

        private void txtNumberOfSites_ValueChanged(object sender, EventArgs e)
        {
            // cdb05848b2ee2c7f9ca64d382ef204c77 holds the last site count acted on, so the dialog
            // opens only when the control's value differs from it. A repeat of the same value only
            // reprices.
            if (cdb05848b2ee2c7f9ca64d382ef204c77 != c3b47f157adc778ec8ba6745c9a33cdf7.Value)
            {
                try
                {

                    // Clearing drops the sites defined for the previous count. Any exception is
                    // swallowed, so the handler carries on even if the clear fails.
                    c40e5a0b3894140143cb3c9b6feef2236.Clear();
                    c40e5a0b3894140143cb3c9b6feef2236.AcceptChanges();

                }
                catch (Exception)
                {
                }

                // A count above 1 records the new count and opens the builder with the name,
                // company, email and count. A count of 1 or less resets the stored count to 1,
                // hides the four site controls and sets the site field back to 1.
                if (c3b47f157adc778ec8ba6745c9a33cdf7.Value > 1)
                {
                    cdb05848b2ee2c7f9ca64d382ef204c77 = c3b47f157adc778ec8ba6745c9a33cdf7.Value;
                    cebd1875a5ffa3b74c870cdaf0672145c.Visible = true;
                    cea8522c2fd052237144490a0a8dfcf50.Visible = true;
                    using (SiteLicenseBuilder SLB = new SiteLicenseBuilder())
                    {
                        SLB.licenseName = c14414bdad93341e7c76e90043cdbf5ef.Text;
                        SLB.companyName = cd20ba4e79e7587f8037ba8da6a3f79df.Text;
                        SLB.emailAddress = cf73f3991df1108c93001bb34fc92fb58.Text;
                        SLB.numberOfSites = (int)c3b47f157adc778ec8ba6745c9a33cdf7.Value;
                        DialogResult dr = SLB.ShowDialog();
                        // The dialog result is not checked, so the builder's table is taken
                        // whichever way the dialog was closed.
                        c40e5a0b3894140143cb3c9b6feef2236 = SLB.siteInfoDT;
                    }

                    cbea96ed8fe30b3c10932358505485caa.Visible = true;
                    ca1bd71d61233c0c31f7eceffbe3a885e.Visible = true;

                }
                else
                {
                    cdb05848b2ee2c7f9ca64d382ef204c77 = 1;
                    cbea96ed8fe30b3c10932358505485caa.Visible = false;
                    ca1bd71d61233c0c31f7eceffbe3a885e.Visible = false;
                    cebd1875a5ffa3b74c870cdaf0672145c.Visible = false;
                    cea8522c2fd052237144490a0a8dfcf50.Visible = false;
                    cea8522c2fd052237144490a0a8dfcf50.Value = 1;
                }

            }
            else if (c3b47f157adc778ec8ba6745c9a33cdf7.Value < 1)
            {
                cdb05848b2ee2c7f9ca64d382ef204c77 = decimal.One;
                cbea96ed8fe30b3c10932358505485caa.Visible =
                ca1bd71d61233c0c31f7eceffbe3a885e.Visible =
                cebd1875a5ffa3b74c870cdaf0672145c.Visible =
                cea8522c2fd052237144490a0a8dfcf50.Visible = false;
                cea8522c2fd052237144490a0a8dfcf50.Value = decimal.One;
            }
            txtPrice();

        }

        private void btnDefineSites_Click(object sender, EventArgs e)
        {
            // The stored count is taken from the rows already defined before the dialog can change
            // them.
            cdb05848b2ee2c7f9ca64d382ef204c77 = c40e5a0b3894140143cb3c9b6feef2236.Rows.Count;
            cebd1875a5ffa3b74c870cdaf0672145c.Visible = false;
            cea8522c2fd052237144490a0a8dfcf50.Visible = false;
            using (SiteLicenseBuilder SLB = new SiteLicenseBuilder())
            {

                // Here the builder receives the existing table and siteredo set to false, instead
                // of a site count as in the count handler.
                SLB.siteInfoDT = c40e5a0b3894140143cb3c9b6feef2236;
                SLB.siteredo = false;
                DialogResult dr = SLB.ShowDialog();
                c40e5a0b3894140143cb3c9b6feef2236.Clear();
                c40e5a0b3894140143cb3c9b6feef2236 = SLB.siteInfoDT;
            }
            txtPrice();
            cbea96ed8fe30b3c10932358505485caa.Visible = true;
        }

        /// <summary>
        /// Builds a single-row table whose licenseid is always 0. numberofsites comes from
        /// cea8522c2fd052237144490a0a8dfcf50, which the count handler resets to 1 whenever one site
        /// or fewer is chosen.
        /// </summary>
        private DataTable buildTransactionDt()
        {
            DataTable transDt = new DataTable();

            DataColumn licenseid = new DataColumn("licenseid", typeof(int));
            DataColumn siteName = new DataColumn("sitename", typeof(string));
            DataColumn name = new DataColumn("name", typeof(string));
            DataColumn email = new DataColumn("email", typeof(string));
            DataColumn phone = new DataColumn("phone", typeof(string));
            DataColumn numberOfSites = new DataColumn("numberofsites", typeof(int));

            transDt.Columns.AddRange(new DataColumn[] {
        licenseid,
        siteName,
        name,
        email,
        phone,
        numberOfSites });
            DataRow dr = transDt.NewRow();
            dr["licenseid"] = 0;
            dr["name"] = cd20ba4e79e7587f8037ba8da6a3f79df.Text;
            dr["sitename"] = c14414bdad93341e7c76e90043cdbf5ef.Text;
            dr["email"] = cf73f3991df1108c93001bb34fc92fb58.Text;
            dr["phone"] = c9fd2ccf94fc73455b43283df4e7b1a19.Text;
            dr["numberofsites"] = (int)cea8522c2fd052237144490a0a8dfcf50.Value;

            transDt.Rows.Add(dr);

            return transDt;
        }

        /// <summary>
        /// Copies form fields into a Customer_Info. Address2, contact person, city and password are
        /// trimmed, while the other text fields are taken as entered.
        /// </summary>
        private TelvoLio.Models.Customer_Info buildCustomerInfo()
        {
            TelvoLio.Models.Customer_Info customerInfo = new TelvoLio.Models.Customer_Info();
            customerInfo.customername = cbb5bacb8e59d4497b8ff21bab02ec6cf.Text;
            // The selected value and the text box text are joined directly with no separator, so a
            // selection "A" and text "123" give "A123".
            customerInfo.firearmslicense = string.Format(c1a85aa17bdf9193e0351e2994a2c12f3.SelectedValue + cdb3710abc1edd6732ac0a285eb987ed3.Text);
            customerInfo.address1 = cee44626786c5b1204db373cb05d052c3.Text;
            customerInfo.address2 = cf54d53f9d9217ede09e30992165ab676.Text.Trim();
            customerInfo.contactperson = c14414bdad93341e7c76e90043cdbf5ef.Text.Trim();
            customerInfo.city = c9429912c39018be6b6bceaa32f24e419.Text.Trim();
            customerInfo.state = Convert.ToString(cdc7bb1c0d21603971b3e6fa2b5ab819d.SelectedValue);
            customerInfo.quickbooksname = Convert.ToString(c6c8196d1fe61400a1f31608987eb5cb9.SelectedValue);
            customerInfo.phone = ce767a3fbc46546ac9b997429e22b3ba3.Text;
            // enteredby is fixed to "New Customer" and image to an empty string, so neither comes
            // from the form.
            customerInfo.enteredby = "New Customer";
            customerInfo.image = string.Empty;
            customerInfo.password = cf73f3991df1108c93001bb34fc92fb58.Text.Trim();
            customerInfo.pricetype = Convert.ToDecimal(ce7eec58bf361ccc50c121272329698a2);
            return customerInfo;
        }

        /// <summary>
        /// The price is recomputed on every row added to the grid, not only when the site count
        /// changes.
        /// </summary>
        private void SiteTransactionGrid_RowsAdded(object sender, EventArgs e)
        {
            txtPrice();

        }
    }



}
