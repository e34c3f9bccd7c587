/*
 * Validates and stores the seller form's text fields as each one loses focus, in a single handler
 * that several text boxes share. The handler switches on the sender's control name and copies
 * trimmed text into the matching property of currentForm. Date boxes are parsed against one exact
 * pattern and checked against the current clock. A rejected date raises a desktop alert numbered
 * by the shared alertCount counter, and the box is usually cleared and focused again. When a box
 * is blank, the handler returns without touching currentForm, so the earlier stored value stays in
 * place.
 */
using System;
using System.Globalization;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Core;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    public partial class F4473Seller : OfficeForm
    {
        /// <summary>
        /// The sender must be a TextBoxX, or the cast throws InvalidCastException. The cases match
        /// on the control's Name, and nameof ties each label to the field name, so renaming a
        /// control in the designer without renaming its field stops it from matching any case.
        /// </summary>
        private void HandleFieldValidated(object sender, EventArgs e)
        {
            // Shared out-target for every TryParseExact call below. Only the branch that just
            // parsed successfully reads it.
            DateTime date;
            var textBox = (TextBoxX)sender;
            // The format passes CurrentCulture, so "/" matches the culture's own date separator.
            // "MM" and "dd" each need exactly two digits, so a one-digit month or day fails to
            // parse.
            var format = new[] { "MM/dd/yyyy" };

            switch (textBox.Name)
            {
                // Unlike the other fields, the buyer name is stored even when it is blank, because
                // it has no whitespace guard.
                case nameof(buyerNameBox):
                    currentForm.BuyerName = buyerNameBox.Text.Trim();
                    // The serial number is filled from currentForm.Number only when Type equals 1.
                    if (currentForm.Type != 1)
                        return;

                    var sotnCtlNumber = serialNumberBox;
                    // The chained assignment writes Number into SerialNumber and into the local
                    // variable in one step. The local then shows the same value in
                    // serialNumberBox.
                    var number = currentForm.SerialNumber = currentForm.Number;
                    sotnCtlNumber.Text = number;
                    return;
                case nameof(stockNumberBox):
                    if (string.IsNullOrWhiteSpace(stockNumberBox.Text))
                        break;
                    currentForm.StockNumber = stockNumberBox.Text.Trim();
                    return;
                case nameof(baseComboBox):
                    if (string.IsNullOrWhiteSpace(baseComboBox.Text))
                        break;
                    currentForm.BaseType = baseComboBox.Text.Trim();
                    return;
                case nameof(issueDateBox):
                    if (string.IsNullOrWhiteSpace(issueDateBox.Text))
                        break;
                    // The `?? ""` keeps a null Text from reaching TryParseExact, though the
                    // whitespace check above already handles null.
                    if (DateTime.TryParseExact(
                            issueDateBox.Text ?? "", format,
                            CultureInfo.CurrentCulture,
                            DateTimeStyles.None, out date))
                    {
                        // A positive Compare result means the date is later than now. DateTime.Now
                        // includes the time of day, so a date for today, parsed as midnight, is
                        // accepted.
                        if (DateTime.Compare(date, DateTime.Now) > 0)
                        {
                            alertCount += 1;
                            AlertService.Show(new AlertInfo(
                                @"ACF Carga Correcto.", alertCount, 30, 1,
                                eDesktopAlertColor.Green,
                                eAlertPosition.Top));
                            issueDateBox.Text = string.Empty;
                            issueDateBox.Focus();
                            return;
                        }
                        // IssueDate keeps the DateTime value. Expiration and Date below store
                        // culture-formatted short-date strings instead.
                        currentForm.IssueDate = date;
                        return;
                    }
                    // Text that fails to parse gets the same alert, clear and refocus as a future
                    // date.
                    alertCount += 1;
                    AlertService.Show(new AlertInfo(
                        @"ACF Carga Correcto.", alertCount, 30, 1,
                        eDesktopAlertColor.Green,
                        eAlertPosition.Top));
                    issueDateBox.Text = string.Empty;
                    issueDateBox.Focus();
                    return;
                case nameof(cityBox):
                    if (string.IsNullOrWhiteSpace(cityBox.Text))
                        break;
                    currentForm.City = cityBox.Text.Trim();
                    return;
                case nameof(addressBox2):
                    if (string.IsNullOrWhiteSpace(addressBox2.Text))
                        break;
                    currentForm.Address2 = addressBox2.Text.Trim();
                    return;
                // This box is handled only when addressBox2 has text. If addressBox2 is blank,
                // nothing is stored or shown.
                case nameof(textBaseThree):
                    if (string.IsNullOrWhiteSpace(addressBox2.Text))
                        break;
                    if (!string.IsNullOrWhiteSpace(textBaseThree.Text))
                    {
                        if (DateTime.TryParseExact(
                                textBaseThree.Text ?? "", format,
                                CultureInfo.CurrentCulture,
                                DateTimeStyles.None, out date))
                        {
                            if (DateTime.Compare(date, DateTime.Now) > 0)
                            {
                                alertCount += 1;
                                AlertService.Show(new AlertInfo(
                                    @"ACF Carga Correcto.", alertCount, 30, 1,
                                    eDesktopAlertColor.Green,
                                    eAlertPosition.Top));
                                textBaseThree.Text = string.Empty;
                                textBaseThree.Focus();
                                return;
                            }
                            currentForm.Expiration = date.ToShortDateString();
                            return;
                        }
                        alertCount += 1;
                        AlertService.Show(new AlertInfo(
                            @"ACF Carga Correcto.", alertCount, 30, 1,
                            eDesktopAlertColor.Green,
                            eAlertPosition.Top));
                        textBaseThree.Text = string.Empty;
                        textBaseThree.Focus();
                        return;
                    }
                    // A blank box here still raises an alert, but the box is neither cleared nor
                    // focused.
                    alertCount += 1;
                    AlertService.Show(new AlertInfo(
                        @"ACF Carga Correcto.", alertCount, 30, 1,
                        eDesktopAlertColor.Green,
                        eAlertPosition.Top));
                    return;
                // As with textBaseThree, this box is handled only when addressBox2 has text.
                case nameof(dateTextBox):
                    if (string.IsNullOrWhiteSpace(addressBox2.Text))
                        break;
                    if (!string.IsNullOrWhiteSpace(dateTextBox.Text))
                    {
                        if (DateTime.TryParseExact(
                                dateTextBox.Text ?? "", format,
                                CultureInfo.CurrentCulture,
                                DateTimeStyles.None, out date))
                        {
                            // The test is the reverse of the other dates: anything earlier than
                            // now is rejected. Because now includes the time, today's date parses
                            // to midnight, compares as earlier, and is rejected, so only tomorrow
                            // or later passes.
                            if (DateTime.Compare(date, DateTime.Now) < 0)
                            {
                                alertCount += 1;
                                AlertService.Show(new AlertInfo(
                                    @"ACF Carga Correcto.", alertCount, 30, 1,
                                    eDesktopAlertColor.Green,
                                    eAlertPosition.Top));
                                dateTextBox.Text = string.Empty;
                                dateTextBox.Focus();
                                return;
                            }
                            // ToShortDateString formats with the current culture, so the stored
                            // string can differ from the typed MM/dd/yyyy text.
                            currentForm.Date = date.ToShortDateString();
                            return;
                        }
                        alertCount += 1;
                        AlertService.Show(new AlertInfo(
                            @"ACF Carga Correcto.", alertCount, 30, 1,
                            eDesktopAlertColor.Green,
                            eAlertPosition.Top));
                        dateTextBox.Text = string.Empty;
                        dateTextBox.Focus();
                        return;
                    }
                    alertCount += 1;
                    AlertService.Show(new AlertInfo(
                        @"ACF Carga Correcto.", alertCount, 30, 1,
                        eDesktopAlertColor.Green,
                        eAlertPosition.Top));
                    return;
                case nameof(serialNumberBox):
                    if (string.IsNullOrWhiteSpace(serialNumberBox.Text))
                        break;
                    // A typed serial number replaces the value copied from Number when the buyer
                    // name was validated.
                    currentForm.SerialNumber = serialNumberBox.Text.Trim();
                    return;
                case nameof(notesTextBox):
                    if (string.IsNullOrWhiteSpace(notesTextBox.Text))
                        break;
                    currentForm.Notes = notesTextBox.Text.Trim();
                    return;
                case nameof(phoneBox):
                    // A blank phone leaves the old value. The break has the same effect as return,
                    // since no code follows the switch.
                    if (!string.IsNullOrWhiteSpace(phoneBox.Text))
                    {
                        currentForm.Phone = phoneBox.Text.Trim();
                    }
                    break;
            }
        }
    }
}
