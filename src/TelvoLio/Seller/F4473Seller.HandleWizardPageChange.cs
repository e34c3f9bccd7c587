/*
 * Fills the seller wizard page from the record in currentForm whenever the wizard changes page,
 * and writes the current store and user details back into that record. Three date combo controls
 * are configured first, and the base list is loaded before any combo selection is made. Each
 * stored value is then copied into its control, mostly by finding the matching item and setting
 * the selected index. Two things bracket that fill: event suppression on the date combos and the
 * loading flags on the combo boxes are set from embedded integers before it, then set again from
 * other entries after it. The handler ends by refreshing the date displays and scrolling one text
 * box into view.
 */
using System.Collections.Generic;
using System;
using App.Singletons;
using DevComponents.DotNetBar;
using TelvoLio.Controls;
using TelvoLio.Models;
namespace TelvoLio.Seller;
public partial class F4473Seller : OfficeForm
{
    private void HandleWizardPageChange(object? sender, WizardPageChangeEventArgs e)
    {
        // Each flag comes from an embedded integer, and any nonzero value means true.
        dateBoxSecondary.AllowBlank = EmbeddedDataReader.ReadInt32(45400) != 0;
        dateBoxPrimary.AllowBlank = EmbeddedDataReader.ReadInt32(45404) != 0;
        dateComboOne.AllowBlank = EmbeddedDataReader.ReadInt32(45408) != 0;
        dateBoxSecondary.SuppressEvents = EmbeddedDataReader.ReadInt32(45412) != 0;
        dateBoxPrimary.SuppressEvents = EmbeddedDataReader.ReadInt32(45416) != 0;
        dateComboOne.SuppressEvents = EmbeddedDataReader.ReadInt32(45420) != 0;
        // The month and year lists are built here, but the day list is built only after its day
        // count is chosen below.
        dateBoxSecondary.LoadItems();
        dateComboOne.LoadItems();
        dateBoxSecondary.IsRequired = EmbeddedDataReader.ReadInt32(45424) != 0;
        dateBoxPrimary.IsRequired = EmbeddedDataReader.ReadInt32(45428) != 0;
        dateComboOne.IsRequired = EmbeddedDataReader.ReadInt32(45432) != 0;
        LoadBaseList();
        // The dark image is used only when skinning is enabled and dark mode is on; otherwise the
        // light image is used.
        panelThirteen.Style.BackgroundImage = (Skinning.Enabled && Skinning.DarkMode ? Properties.Resources.ScannedImage_1 : Properties.Resources.ScannedImageLight);
        panelThirteen.Style.BackgroundImageAlpha = (byte)EmbeddedDataReader.ReadInt32(45436);
        firstComboBox.IsLoading = EmbeddedDataReader.ReadInt32(45440) != 0;
        if (!string.IsNullOrEmpty(currentForm.TransactionType))
        {
            // The index from FindStringExact is assigned without a check, so whatever it returns
            // for an unmatched name goes straight to SelectedIndex.
            int index = firstComboBox.FindStringExact(currentForm.TransactionType);
            firstComboBox.SelectedIndex = index;
        }
        textBox48.Text = currentForm.LastName;
        textBox49.Text = currentForm.FirstName;
        textBox39.Text = currentForm.MiddleName;
        secondComboBox.IsLoading = EmbeddedDataReader.ReadInt32(45444) != 0;
        // The record stores an identification code, but the combo lists names, so the code is
        // looked up in the identification types and the first match gives the name. With no match,
        // the empty name is searched instead.
        if (!string.IsNullOrEmpty(currentForm.IdentificationType))
        {
            List<IdentificationType_Model> identificationTypes = new List<IdentificationType_Model>();
            string identificationName = string.Empty;
            // The data access object is disposed as soon as the list is fetched.
            using (DataAccess dataAccess = new DataAccess())
            {
                identificationTypes = dataAccess.GetIdentificationTypes();
            }
            foreach (IdentificationType_Model identificationType in identificationTypes)
            {
                if (identificationType.Code == currentForm.IdentificationType)
                {
                    identificationName = identificationType.Name;
                    break;
                }
            }
            int index = secondComboBox.FindStringExact(identificationName);
            secondComboBox.SelectedIndex = index;
        }
        buyerNameBox.Text = currentForm.BuyerName;
        // A birth date equal to either DateTime.MinValue or the parsed 01/01/1980 is treated as
        // unset, and the three date combos are left as they are.
        if (currentForm.BirthDate != DateTime.MinValue)
        {
            if (currentForm.BirthDate != DateTime.Parse("01/01/1980"))
            {
                // The month is shown as a plain number; for example, a birth date of 4 July 1990
                // gives "7".
                int index = dateBoxSecondary.FindStringExact(currentForm.BirthDate.Month.ToString());
                dateBoxSecondary.Text = currentForm.BirthDate.Month.ToString();
                dateBoxSecondary.SelectedIndex = index;
                // The month is read back from the combo's text and compared with embedded strings
                // to pick one of three embedded day counts. If nothing matches, DaysInMonth keeps
                // its previous value.
                string month = dateBoxSecondary.Text;
                if (month == EmbeddedStringReader.ReadString(21899))
                {
                    dateBoxPrimary.DaysInMonth = EmbeddedDataReader.ReadInt32(45460);
                }
                else if (month == EmbeddedStringReader.ReadString(21894)
                    || month == EmbeddedStringReader.ReadString(21914)
                    || month == EmbeddedStringReader.ReadString(21924)
                    || month == EmbeddedStringReader.ReadString(21939))
                {
                    dateBoxPrimary.DaysInMonth = EmbeddedDataReader.ReadInt32(45464);
                }
                else if (month == EmbeddedStringReader.ReadString(21889)
                    || month == EmbeddedStringReader.ReadString(21904)
                    || month == EmbeddedStringReader.ReadString(21909)
                    || month == EmbeddedStringReader.ReadString(21919)
                    || month == EmbeddedStringReader.ReadString(21929)
                    || month == EmbeddedStringReader.ReadString(21934)
                    || month == EmbeddedStringReader.ReadString(21944))
                {
                    dateBoxPrimary.DaysInMonth = EmbeddedDataReader.ReadInt32(45468);
                }
                // The day list is rebuilt after DaysInMonth is set, so that the birth day's entry
                // exists when it is searched for.
                dateBoxPrimary.LoadItems();
                index = dateBoxPrimary.FindStringExact(currentForm.BirthDate.Day.ToString());
                dateBoxPrimary.Text = currentForm.BirthDate.Day.ToString();
                dateBoxPrimary.SelectedIndex = index;
                index = dateComboOne.FindStringExact(currentForm.BirthDate.Year.ToString());
                dateComboOne.Text = currentForm.BirthDate.Year.ToString();
                dateComboOne.SelectedIndex = index;
            }
        }
        stockNumberBox.Text = currentForm.StockNumber;
        if (!string.IsNullOrEmpty(currentForm.Caliber))
        {
            // Text is set after the index, so the caliber is displayed even when no list item
            // matches it.
            int index = baseComboBox.FindStringExact(currentForm.Caliber);
            baseComboBox.SelectedIndex = index;
            baseComboBox.Text = currentForm.Caliber;
        }
        // Issue, transfer and delivery dates follow the same two unset checks and are shown as
        // short dates in the current culture.
        if (currentForm.IssueDate != DateTime.MinValue)
        {
            if (currentForm.IssueDate != DateTime.Parse("01/01/1980"))
            {
                issueDateBox.Text = currentForm.IssueDate.ToShortDateString();
            }
        }
        cityBox.Text = currentForm.City;
        notesTextBox.Text = currentForm.Notes;
        // Each box is checked only when the stored answer equals its embedded value.
        checkBox27.Checked = currentForm.Answer27 == EmbeddedDataReader.ReadInt32(45472);
        checkBox26.Checked = currentForm.Answer26 == EmbeddedDataReader.ReadInt32(45476);
        addressBox2.Text = currentForm.Address2;
        if (currentForm.TransferDate != DateTime.MinValue)
        {
            if (currentForm.TransferDate != DateTime.Parse("01/01/1980"))
            {
                textBaseThree.Text = currentForm.TransferDate.ToShortDateString();
            }
        }
        if (currentForm.DeliveryDate != DateTime.MinValue)
        {
            if (currentForm.DeliveryDate != DateTime.Parse("01/01/1980"))
            {
                dateTextBox.Text = currentForm.DeliveryDate.ToShortDateString();
            }
        }
        serialNumberBox.Text = currentForm.SerialNumber;
        phoneBox.Text = currentForm.Phone;
        // The chained assignment stores the seller text in currentForm.SellerInfo and displays it
        // in textBox42. The second address line is included only when the store has one.
        textBox42.Text = currentForm.SellerInfo = (!string.IsNullOrEmpty(currentStore.Address2)
            ? string.Format(currentStore.Name + EmbeddedStringReader.ReadString(145594)
                + currentStore.Address1 + EmbeddedStringReader.ReadString(145594)
                + currentStore.Address2 + EmbeddedStringReader.ReadString(145594)
                + currentStore.City + EmbeddedStringReader.ReadString(1269)
                + currentStore.State + EmbeddedStringReader.ReadString(1266)
                + currentStore.Zip + EmbeddedStringReader.ReadString(145594)
                + currentStore.Phone)
            : string.Format(currentStore.Name + EmbeddedStringReader.ReadString(145594)
                + currentStore.Address1 + EmbeddedStringReader.ReadString(145594)
                + currentStore.City + EmbeddedStringReader.ReadString(1269)
                + currentStore.State + EmbeddedStringReader.ReadString(1266)
                + currentStore.Zip + EmbeddedStringReader.ReadString(145594)
                + currentStore.Phone));
        // The record's employee name and id are always replaced by the logged-in user's, whatever
        // the record held before.
        comboBaseFour.Text = currentForm.EmployeeName = currentUser.FullName;
        currentForm.EmployeeId = currentUser.UserId;
        // The suppression and loading flags are set again from different embedded entries once all
        // the values are in place.
        dateBoxSecondary.SuppressEvents = EmbeddedDataReader.ReadInt32(45584) != 0;
        dateBoxPrimary.SuppressEvents = EmbeddedDataReader.ReadInt32(45588) != 0;
        dateComboOne.SuppressEvents = EmbeddedDataReader.ReadInt32(45592) != 0;
        firstComboBox.IsLoading = EmbeddedDataReader.ReadInt32(45596) != 0;
        secondComboBox.IsLoading = EmbeddedDataReader.ReadInt32(45600) != 0;
        comboBaseThree.IsLoading = EmbeddedDataReader.ReadInt32(45604) != 0;
        comboBaseFour.IsLoading = EmbeddedDataReader.ReadInt32(45608) != 0;
        // The displays are redrawn after suppression is changed, and only then is textBox47
        // scrolled into view on layoutPageFive.
        dateBoxSecondary.RefreshDisplay();
        dateBoxPrimary.RefreshDisplay();
        dateComboOne.RefreshDisplay();
        layoutPageFive.ScrollControlIntoView(textBox47);
    }
}
