/*
 * Event handlers and a helper for a subscription renewal form. On load it reads the current field
 * values into a Customer_Info and passes it to SubmitCustomerInfo. While the user edits, the
 * handlers reset boxes on entry, title-case two boxes on exit, fill zip lookup tables and move
 * focus once a zip is complete, and show a name-status image with an optional red toast. Changing
 * the class selection toggles a dependent combo and triggers Common.AutoSave.
 */
using System;
using System.Drawing;
using System.Globalization;
using DevComponents.DotNetBar;
using TelvoLio.Models;
using TelvoLio.Utility;
using System.Windows.Forms;
using TelvoLio.Properties;

namespace TelvoLio.License
{
  public partial class RenewBackupSubscription : OfficeForm
  {
    /// <summary>
    /// Returns early in the designer so that opening the form at design time neither reads the
    /// fields nor calls SubmitCustomerInfo.
    /// </summary>
    private void RenewBackupSubscription_Load(object sender, EventArgs e)
    {
      if (DesignMode)
        return;

      ce9d476c9b9c5c7631533896fe06566b8.Visible = true;
      // GetCustomerInfo runs first and reads whatever the controls hold at load time, before the
      // user has typed anything.
      SubmitCustomerInfo("", "", GetCustomerInfo());
    }

    private void BtnCancel_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void ClassSelection_Changed(object sender, EventArgs e)
    {
      // Skips the handler while the form is being disposed, so nothing is read or autosaved during
      // teardown.
      if (FormDisposing)
        return;

      // The subclass combo is enabled only for the first entry; index 2, or -1 with nothing
      // selected, disables it.
      cdc7bb1c0d21603971b3e6fa2b5ab819d.Enabled = cdb3710abc1edd6732ac0a285eb987ed3.SelectedIndex == 0;
      Common.AutoSave();
    }

    /// <summary>
    /// Builds a new snapshot from the controls on every call, with no validation. Phone and email
    /// values are trimmed, but the name and zip values are not.
    /// </summary>
    private Customer_Info GetCustomerInfo()
    {
        Customer_Info customerInfo = new Customer_Info();

        customerInfo.FFLName = cbb5bacb8e59d4497b8ff21bab02ec6cf.Text;
        customerInfo.BillingStateCode = string.Format(string.Format("", c1a85aa17bdf9193e0351e2994a2c12f3.SelectedValue, cdb3710abc1edd6732ac0a285eb987ed3.Text));
        customerInfo.FirstName = cee44626786c5b1204db373cb05d052c3.Text;
        customerInfo.SelPhone = cf54d53f9d9217ede09e30992165ab676.Text.Trim();
        customerInfo.CellPhone = c14414bdad93341e7c76e90043cdbf5ef.Text.Trim();
        customerInfo.WorkPhone = c9429912c39018be6b6bceaa32f24e419.Text.Trim();
        // Convert.ToString turns a null SelectedValue into an empty string rather than throwing.
        customerInfo.FFLSubClass = Convert.ToString(cdc7bb1c0d21603971b3e6fa2b5ab819d.SelectedValue);
        customerInfo.BillingCountry = Convert.ToString(c6c8196d1fe61400a1f31608987eb5cb9.SelectedValue);
        customerInfo.BillingZip = ce767a3fbc46546ac9b997429e22b3ba3.Text;
        customerInfo.FFLNumMask = "";
        customerInfo.FFLNum = "";
        customerInfo.Email = cf73f3991df1108c93001bb34fc92fb58.Text.Trim();
        // Convert.ToDecimal throws a FormatException if the value is not numeric text, so a bad
        // amount stops the whole snapshot.
        customerInfo.Amount = Convert.ToDecimal(ce7eec58bf361ccc50c121272329698a2);
        
        return customerInfo;
    }

    /// <summary>
    /// ToTitleCase uses the current culture, so "mary ann" becomes "Mary Ann". Words already all in
    /// capitals are left unchanged.
    /// </summary>
    private void TitleCaseBox_Leave(object sender, EventArgs e)
    {
      cf54d53f9d9217ede09e30992165ab676.Text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(cf54d53f9d9217ede09e30992165ab676.Text);
    }

    private void SecondTitleCaseBox_Leave(object sender, EventArgs e)
    {
      c9429912c39018be6b6bceaa32f24e419.Text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(c9429912c39018be6b6bceaa32f24e419.Text);
    }

    /// <summary>
    /// Clears the box each time it gains focus, including text the user typed earlier, and restores
    /// left alignment and black text.
    /// </summary>
    private void FirstNameBox_Enter(object sender, EventArgs e)
    {
      cee44626786c5b1204db373cb05d052c3.Text = string.Empty;
      cee44626786c5b1204db373cb05d052c3.TextAlign = HorizontalAlignment.Left;
      cee44626786c5b1204db373cb05d052c3.ForeColor = Color.Black;
    }

    private void NameBox_Enter(object sender, EventArgs e)
    {
      cbb5bacb8e59d4497b8ff21bab02ec6cf.Text = string.Empty;
      cbb5bacb8e59d4497b8ff21bab02ec6cf.TextAlign = HorizontalAlignment.Left;
      cbb5bacb8e59d4497b8ff21bab02ec6cf.ForeColor = Color.Black;
    }

    private void ZipCode_Validated(object sender, EventArgs e)
    {
      // Both lookup tables are refilled from the same zip text, whatever its length.
      c6d89cb3099c8a929e0960c60bc9d34e2.FillByZip(c6a5ec5fb9287ff9c9c4a27be09c6a7c0.zips, ce767a3fbc46546ac9b997429e22b3ba3.Text);
      int cityRows = c9fbad1a66fcfce500c92f5439ce39ebd.FillByZip(c5c36c098397c9ed9e3a69271e2c26570.zipsCity, ce767a3fbc46546ac9b997429e22b3ba3.Text);
      // Focus jumps to the name box only when the text is exactly five characters, so "12345"
      // moves on and "12345-6789" does not.
      if (ce767a3fbc46546ac9b997429e22b3ba3.Text.Length == 5)
      {
        bool focused = cbb5bacb8e59d4497b8ff21bab02ec6cf.Focus();
      }
    }

    private void NameStatus_Validated(object sender, EventArgs e)
    {
      // The result of GetNameStatus selects the status image. Any result that matches no branch
      // falls through to the invalid image.
      string str = GetNameStatus(cbb5bacb8e59d4497b8ff21bab02ec6cf.Text);
      if (str == "")
      {
        cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Resources.StatusValid;
      }
      else if (str == "")
      {
        cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Resources.StatusPending;
      }
      else if (str == "")
      {
        cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Resources.StatusWarning;
      }
      else if (str == "")
      {
        cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Resources.StatusInvalid;
        // These toast settings are static properties on ToastNotification, so they stay in effect
        // for later toasts until something changes them.
        ToastNotification.ToastBackColor = Color.FromArgb(192, 0, 0);
        ToastNotification.ToastForeColor = Color.FromArgb(255, 255, 255);
        ToastNotification.CustomGlowColor = Color.FromArgb(255, 0, 0);
        ToastNotification.ToastFont = new Font("", 10f);
        // The toast is shown at the top center of this form for 3000 ms.
        ToastNotification.Show(this, "", 3000, eToastPosition.TopCenter);
      }
      else if (str == "")
      {
        cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Resources.StatusInvalid;
        cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Resources.StatusInvalid;
        ToastNotification.ToastBackColor = Color.FromArgb(192, 0, 0);
        ToastNotification.ToastForeColor = Color.FromArgb(255, 255, 255);
        ToastNotification.CustomGlowColor = Color.FromArgb(255, 0, 0);
        ToastNotification.ToastFont = new Font("", 10f);
        ToastNotification.Show(this, "", 3000, eToastPosition.TopCenter);
      }
      else if (str == "")
      {
        cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Resources.StatusInvalid;
        cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Resources.StatusInvalid;
        ToastNotification.ToastBackColor = Color.FromArgb(192, 0, 0);
        ToastNotification.ToastForeColor = Color.FromArgb(255, 255, 255);
        ToastNotification.CustomGlowColor = Color.FromArgb(255, 0, 0);
        ToastNotification.ToastFont = new Font("", 10f);
        ToastNotification.Show(this, "", 3000, eToastPosition.TopCenter);
      }
      else
      {
        cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Resources.StatusInvalid;
      }
    }

    /// <summary>
    /// Uses the same reset as the other Enter handlers, so any zip the user entered earlier is
    /// cleared on re-entry.
    /// </summary>
    private void ZipCodeBox_Enter(object sender, EventArgs e)
    {
      ce767a3fbc46546ac9b997429e22b3ba3.Text = string.Empty;
      ce767a3fbc46546ac9b997429e22b3ba3.TextAlign = HorizontalAlignment.Left;
      ce767a3fbc46546ac9b997429e22b3ba3.ForeColor = Color.Black;
    }
  }
}
