/*
 * Fills the vendor fields of the disposition form from the store record whose name matches the
 * vendor combo box, checks that vendor's FFL number and alerts the user when it has expired or
 * fails validation. When validation fails, a dialog lets the user enter a replacement number,
 * which is written back to the store record. Many flags and alert settings come from
 * ConstantResolver reads rather than literals. A second method derives an integer from an input
 * string and the current time by HMAC-SHA256.
 */
using App.Payments.Receipts;
using DevComponents.DotNetBar.Controls;
using TelvoLio.ATF;
using TelvoLio.Controls;
using TelvoLio.QuickBooks;
using TelvoLio.Utility;
using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace TelvoLio.Dispositions
{
    public partial class FFLDispose : UserControl
    {
        bool LoadVendorStore()
        {
            vendorComboBox.ShowUpdown = ConstantResolver.ReadInt32(25052) != 0;
            isNewRecord = ConstantResolver.ReadInt32(25056) != 0;
            // The selected index is saved here and written back at the end, so the combo ends on
            // the entry it had when loading began.
            DisplayMode = vendorComboBox.SelectedIndex;
            sourceTable = StoresRepository.Instance.GetByStoreName(dbConnection, DBGeneral.ConvertStringToSQLString(vendorComboBox.Text));
            if (activeSwitch.Value)
            {
                TextCity.Text = string.Empty;
            }
            else
            {
                TextCity.Text = DBGeneral.ConvertStringToSQLString(DBGeneral.GetDataValue(sourceTable, "NFATrust"), BaseQuery.MAXNFATRUST);
            }
            TextAddress.Text = DBGeneral.ConvertStringToSQLString(DBGeneral.GetDataValue(sourceTable, "Name"), BaseQuery.MAXSTORENAME);
            CustomerCodeBox.Text = DBGeneral.ConvertStringToSQLString(DBGeneral.GetDataValue(sourceTable, "Address1"), BaseQuery.MAXADDRESS);
            TextTaxId.Text = DBGeneral.ConvertStringToSQLString(DBGeneral.GetDataValue(sourceTable, "Address2"), BaseQuery.MAXADDRESS);
            // City, State and ZipCode are joined as one line before the length limit applies; for
            // example "Austin", "TX", "78701" gives "Austin, TX 78701".
            TextContact.Text = DBGeneral.ConvertStringToSQLString(DBGeneral.GetDataValue(sourceTable, "City") + ", " + DBGeneral.GetDataValue(sourceTable, "State") + " " + DBGeneral.GetDataValue(sourceTable, "ZipCode"), BaseQuery.MAXCITYSTATEZIP);
            TextReference.Text = DBGeneral.ConvertStringToSQLString(DBGeneral.GetDataValue(sourceTable, "Phone"), BaseQuery.MAXPHONENUMBER);
            codeValidator.Text = DBGeneral.GetDataValue(sourceTable, "FFLNumber");
            DueDateInput.Value = DateTime.Today;
            try
            {
                // A missing or unparsable TaxDt throws here, and the catch sets the date to 30
                // days before today instead.
                DateFrom.Value = DateTimeUtilities.ConvertYYYYMMDDStringToDate(DBGeneral.GetDataValue(sourceTable, "TaxDt"));
            }
            catch
            {
                DateFrom.Value = DateTime.Today.AddDays(-30);
            }
            TextDescription.Text = DBGeneral.GetDataValue(sourceTable, "Notes");
            buttonSave.Enabled = ConstantResolver.ReadInt32(25100) != 0;
            // The ID field must parse as an integer or Convert.ToInt32 throws. Only one branch
            // runs, so an expired number is reported without the validity check or dialog.
            if (dbConnection.IsFFLExpired(Convert.ToInt32(DBGeneral.GetDataValue(sourceTable, "ID")), ConstantResolver.ReadInt32(25108) != 0))
            {
                alertShown = ConstantResolver.ReadInt32(25112) != 0;
                codeValidator.Focus();
                string message = "The vendor's FFL number has expired.";
                alertCounter += ConstantResolver.ReadInt32(25116);
                new DesktopAlertMessage(message, alertCounter, ConstantResolver.ReadInt32(25120), ConstantResolver.ReadInt32(25124), (eDesktopAlertColor)ConstantResolver.ReadInt32(25128), (eAlertPosition)ConstantResolver.ReadInt32(25132)).Show();
            }
            else if (GeneralSettings.ValidateFFLNumbers() && !ContainsValue(codeValidator.Text))
            {
                string message = "The vendor's FFL number is not valid.";
                alertCounter += ConstantResolver.ReadInt32(25136);
                new DesktopAlertMessage(message, alertCounter, ConstantResolver.ReadInt32(25140), ConstantResolver.ReadInt32(25144), (eDesktopAlertColor)ConstantResolver.ReadInt32(25148), (eAlertPosition)ConstantResolver.ReadInt32(25152)).Show();
                using (FFLNumberDialog dialog = new FFLNumberDialog())
                {
                    dialog.existingFFL = codeValidator.Text.Trim();
                    dialog.tradename = vendorComboBox.Text.Trim();
                    dialog.ShowDialog();
                    // A cancelled dialog keeps the existing number; otherwise the trimmed entry
                    // replaces it.
                    codeValidator.Text = dialog.cancelFFL ? codeValidator.Text : dialog.textBoxXFFLNumber.Text.Trim();
                    if (!dialog.cancelFFL)
                    {
                        // The store record is updated only when the dialog was not cancelled.
                        dbConnection.UpdateStoreFFLNumber(Convert.ToInt32(DBGeneral.GetDataValue(sourceTable, "ID")), codeValidator.Text);
                        isNewRecord = ConstantResolver.ReadInt32(25160) != 0;
                    }
                }
            }
            else
            {
                isNewRecord = ConstantResolver.ReadInt32(25164) != 0;
                alertShown = ConstantResolver.ReadInt32(25168) != 0;
                ButtonCancel.Visible = ConstantResolver.ReadInt32(25172) != 0;
                codeValidator.Focus();
                ItemsGrid.Focus();
            }
            vendorComboBox.SelectedIndex = DisplayMode;
            vendorComboBox.ShowUpdown = ConstantResolver.ReadInt32(25176) != 0;
            // The result is the isNewRecord value set at the start, unless the invalid-number or
            // valid-number branch reassigned it.
            return isNewRecord;
        }



         int ComputeChecksum(string gunNumber)
        {
            UnicodeEncoding ue = new UnicodeEncoding();
            // UnicodeEncoding.GetBytes yields UTF-16 bytes with no byte-order mark, and these
            // serve as the HMAC key.
            byte[] inputBytesA = ue.GetBytes(gunNumber);

            byte[] inputBytesB;
            var XupdatedDt = DateTime.Now;
            // The message is the text of a number computed from the current time, so the result
            // depends on when the call is made, not only on the input.
            long dt = TimeUtilities.GetYyyyyMMdd(ref XupdatedDt);
            inputBytesB = ue.GetBytes(dt.ToString());
            HMACSHA256 hmac = new HMACSHA256(inputBytesA);
            // Four hash bytes are read at the configured offset and cast to uint so the remainder
            // is never negative; the result lies from zero up to one less than the divisor, and a
            // zero divisor throws.
            return (int)((uint)BitConverter.ToInt32(hmac.ComputeHash(inputBytesB), ConstantResolver.ReadInt32(25180)) % (uint)ConstantResolver.ReadInt32(25184));
        }
    }
}
