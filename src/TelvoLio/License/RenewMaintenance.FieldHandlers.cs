/*
 * Event handlers for the renewal form that normalise and reset input fields, plus the OK path that
 * gathers the form into a Customer_Info record. The OK button runs validation first. It then shows
 * ce9d476c9b9c5c7631533896fe06566b8 and passes the result of GetFormInformation to
 * SaveInformation. Several TextChanged handlers reset a control's colour, text and alignment to a
 * neutral white, empty, left-aligned state.
 */
using DevComponents.DotNetBar;
using TelvoLio.Models;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TelvoLio.License
{
    public partial class RenewMaintenance : OfficeForm
    {
        private void cbxState_SelectedValueChanged(object sender, EventArgs e)
        {
            // count the entered zip in our zip list for the selected state
            int iDupZips = c6d89cb3099c8a929e0960c60bc9d34e2.ZipListInState(c6a5ec5fb9287ff9c9c4a27be09c6a7c0.zips, ce767a3fbc46546ac9b997429e22b3ba3.Text);

            // count the entered zip in our zip using city list for the selected state
            int iDupZipsCity = c9fbad1a66fcfce500c92f5439ce39ebd.ZipListInStateWithCity(c5c36c098397c9ed9e3a69271e2c26570.zipsCity, ce767a3fbc46546ac9b997429e22b3ba3.Text);
        }

        private void txtEZTEmailAddr_TextChanged(object sender, EventArgs e)
        {
            cbb5bacb8e59d4497b8ff21bab02ec6cf.BackColor = Color.White;
            cbb5bacb8e59d4497b8ff21bab02ec6cf.Text = string.Empty;
            cbb5bacb8e59d4497b8ff21bab02ec6cf.TextAlign = HorizontalAlignment.Left;
        }

        private void txtCompanyName_Leave(object sender, EventArgs e)
        {
            // ToTitleCase runs on leaving the field, so "acme tools" becomes "Acme Tools"; words
            // typed entirely in upper case are left as they are.
            cf54d53f9d9217ede09e30992165ab676.Text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(cf54d53f9d9217ede09e30992165ab676.Text);
        }

        private void txtCity_Leave(object sender, EventArgs e)
        {
            c9429912c39018be6b6bceaa32f24e419.Text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(c9429912c39018be6b6bceaa32f24e419.Text);
        }

        private void txtEZTULAcctPW_TextChanged(object sender, EventArgs e)
        {
            cee44626786c5b1204db373cb05d052c3.BackColor = Color.White;
            cee44626786c5b1204db373cb05d052c3.Text = string.Empty;
            cee44626786c5b1204db373cb05d052c3.TextAlign = HorizontalAlignment.Left;
        }

        private void cbxSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When FormDisposing is true, the control is left disabled and the cursor is left
            // unchanged.
            if (!FormDisposing)
            {
                cdb3710abc1edd6732ac0a285eb987ed3.Enabled = true;
                Cursor.Current = Cursors.Default;
            }
        }

        private void bntOK_Click(object sender, EventArgs e)
        {
            // ValidateChildren raises Validating on the child controls and returns false if any
            // handler cancels, so nothing is shown or saved until every field passes.
            if (!ValidateChildren())
            {
                return;
            }

            ce9d476c9b9c5c7631533896fe06566b8.Visible = true;
            // The key passed here is the literal concatenation "FFLLogin_Renew_Maintenance".
            SaveInformation("FFLLogin" + "_Renew_Maintenance", " - EZ Secure UL Acct PW.", GetFormInformation());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtLegacyKey_TextChanged(object sender, EventArgs e)
        {
            ce767a3fbc46546ac9b997429e22b3ba3.BackColor = Color.White;
            ce767a3fbc46546ac9b997429e22b3ba3.Text = string.Empty;
            ce767a3fbc46546ac9b997429e22b3ba3.TextAlign = HorizontalAlignment.Left;
        }

        /// <summary>
        /// Copies the current control values into a new Customer_Info; text fields other than the
        /// zip, state code and email are trimmed.
        /// </summary>
        private Customer_Info GetFormInformation()
        {
            Customer_Info info = new Customer_Info();

            info.Txtstatecode = cbb5bacb8e59d4497b8ff21bab02ec6cf.Text;
            // Joins the control text and the selected value with one space, so text "A" with
            // selected value 5 gives "A 5".
            info.Cbxstate = string.Format(string.Format("{0} {1}", c1a85aa17bdf9193e0351e2994a2c12f3.Text, cdb3710abc1edd6732ac0a285eb987ed3.SelectedValue));
            info.Txtemailaddr = cee44626786c5b1204db373cb05d052c3.Text;
            info.CompanyName = cf54d53f9d9217ede09e30992165ab676.Text.Trim();
            info.Txtfflnumber = c14414bdad93341e7c76e90043cdbf5ef.Text.Trim();
            info.Txtcity = c9429912c39018be6b6bceaa32f24e419.Text.Trim();
            // Both year and month fields must hold integer text, because int.Parse throws on empty
            // or non-numeric input.
            info.years = int.Parse(cdc7bb1c0d21603971b3e6fa2b5ab819d.Text);
            info.Months = int.Parse(c6c8196d1fe61400a1f31608987eb5cb9.Text);
            info.Txtzipcode = ce767a3fbc46546ac9b997429e22b3ba3.Text;
            // The account user name is always "N/A" and the password always empty, whatever the
            // form shows.
            info.ESecretAcctUserName = "N/A";
            info.ESecretAcctPW = string.Empty;
            info.Txtaddress = cf73f3991df1108c93001bb34fc92fb58.Text.Trim();
            info.LicenseID = Convert.ToString(ce7eec58bf361ccc50c121272329698a2);

            return info;
        }
    }
}
