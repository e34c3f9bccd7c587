/*
 * Validates, resets and fills a form control. ValidateForm gathers one message per empty or
 * malformed field and, if enough were gathered, joins them into one desktop alert and returns a
 * failure flag. ResetForm clears the text boxes and cached field values, resets the record id,
 * reloads the grid and restores button states. AdjustToAllowedDay uses ContainsDay to step a date
 * through a list of day names read from the database. OnResetConfirmClick asks for confirmation,
 * passes any current record id to InstanceHolder0863, then calls ResetForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
    public partial class Manual4473 : UserControl
    {
        private bool ValidateForm()
        {
            // flag is overwritten only when messages were collected, so this starting value is the
            // result for a form with no problems.
            bool flag = ConstantResolver.ReadInt32(42240) != 0;
            List<string> list = new List<string>();
            if (this.lastNameBox.Text == string.Empty)
            {
                list.Add(DefaultValues.GetString(57676));
            }
            // The amount check runs only when both InstanceHolder0122 tests on currentPage
            // succeed; if either fails, an empty amount is accepted.
            if (InstanceHolder0122.Execute(this.currentPage, DefaultValues.GetString(101258)))
            {
                if (InstanceHolder0122.Execute(this.currentPage, DefaultValues.GetString(19333)))
                {
                    if (this.amountBox.Text == string.Empty)
                    {
                        list.Add(DefaultValues.GetString(57748));
                    }
                }
            }
            // The license number is required only on the page whose name ResetForm assigns to
            // currentPage when reinitializing.
            if (this.currentPage == DefaultValues.GetString(101265))
            {
                if (this.licenseNumberTextBox.Text == string.Empty)
                {
                    list.Add(DefaultValues.GetString(57822));
                }
            }
            if (this.firstNameTextBox.Text == string.Empty)
            {
                list.Add(DefaultValues.GetString(62571));
            }
            string text2 = this.firstNameTextBox.Text;
            // The split separator's size and its one filled slot come from resolved constants.
            // FormatSerialNumbers and AdjustToAllowedDay build their separators the same way.
            char[] separator = new char[ConstantResolver.ReadInt32(42244)];
            separator[ConstantResolver.ReadInt32(42248)] = (char)ConstantResolver.ReadInt32(42252);
            // Split on any string, even an empty one, returns at least one part, so the count
            // compared here is never zero.
            if (text2.Split(separator).Length == ConstantResolver.ReadInt32(42256))
            {
                list.Add(DefaultValues.GetString(62600));
            }
            if (this.cityBox.Text == string.Empty)
            {
                list.Add(DefaultValues.GetString(101272));
            }
            // Messages are shown only when the list holds more than the resolved threshold;
            // otherwise flag keeps its starting value.
            if (list.Count > ConstantResolver.ReadInt32(42260))
            {
                string text3 = DefaultValues.GetString(60077);
                // Each message is appended after the heading text and followed by the same
                // separator string, so the joined text ends with one trailing separator.
                for (int i = ConstantResolver.ReadInt32(42264); i < list.Count; i += ConstantResolver.ReadInt32(42268))
                {
                    text3 = string.Concat(text3, list[i], DefaultValues.GetString(1672));
                }
                // The counter is advanced before AlertFactory is called, so the alert receives the
                // updated value.
                this.alertCounter += ConstantResolver.ReadInt32(42272);
                AlertDisplay.Invoke(AlertFactory.Execute(
                    DuneHatch.Execute(DefaultValues.GetString(31555), text3),
                    this.alertCounter,
                    ConstantResolver.ReadInt32(42276),
                    ConstantResolver.ReadInt32(42280),
                    (eDesktopAlertColor)ConstantResolver.ReadInt32(42284),
                    (eAlertPosition)ConstantResolver.ReadInt32(42288)));
                // Only this path replaces the starting flag.
                flag = ConstantResolver.ReadInt32(42292) != 0;
            }
            return flag;
        }

        /// <summary>
        /// With reInit false, currentPage and the primary radio button keep their current state,
        /// while every field, cached value and button is still cleared.
        /// </summary>
        private void ResetForm(bool reInit = true)
        {
            if (reInit)
            {
                this.currentPage = DefaultValues.GetString(101265);
                DuneBeacon.Invoke(this.radioPrimary, ConstantResolver.ReadInt32(42296) != 0);
            }
            Sentinel141.Invoke(this.dropdownTwo, ConstantResolver.ReadInt32(42300));
            this.lastNameBox.Text = string.Empty;
            this.licenseNumberTextBox.Text = string.Empty;
            this.amountBox.Text = string.Empty;
            Sentinel141.Invoke(this.birthStateComboBox, ConstantResolver.ReadInt32(42304));
            this.firstNameTextBox.Text = string.Empty;
            this.lastNameTextBox.Text = string.Empty;
            this.comboBoxCategory.Text = string.Empty;
            this.citizenshipBox.Text = string.Empty;
            this.comboBoxCategory2.Text = string.Empty;
            this.cityBox.Text = string.Empty;
            this.firstName = string.Empty;
            this.middleName = string.Empty;
            this.lastName = string.Empty;
            this.streetAddress = string.Empty;
            this.city = string.Empty;
            this.state = string.Empty;
            this.zipCode = string.Empty;
            this.birthPlace = string.Empty;
            this.driversLicense = string.Empty;
            this.birthPlace2 = string.Empty;
            this.citizenship = string.Empty;
            this.alienNumber = string.Empty;
            this.height = string.Empty;
            this.occupation = string.Empty;
            // idTypeCode and isPrinted go back to resolved defaults rather than empty strings.
            this.idTypeCode = ConstantResolver.ReadInt32(42308);
            this.isPrinted = ConstantResolver.ReadInt32(42312) != 0;
            this.amountTextBox.Text = DefaultValues.GetString(29814);
            // The birth date is replaced from DuneFactory only when InstanceHolder0043 returns
            // false for this connection and key, so otherwise the previous date stays.
            if (!InstanceHolder0043.Invoke(this.dbConnection, DefaultValues.GetString(52232)))
            {
                BirchWaypoint.Invoke(this.birthDateInput, DuneFactory.Execute());
            }
            // recordId is reset before LoadDispositionGrid so the grid loads for the reset id, and
            // it is then refreshed.
            this.recordId = ConstantResolver.ReadInt32(42316);
            this.LoadDispositionGrid(this.recordId);
            GridRefresher.Invoke(this.itemsGrid);
            Holder131.Invoke(this.lastNameBox);
            // The save and print buttons get their enabled states from separate resolved flags.
            ControlEnabler.Invoke(this.saveButton, ConstantResolver.ReadInt32(42320) != 0);
            ButtonEnabler.Invoke(this.buttonPrint, ConstantResolver.ReadInt32(42324) != 0);
            ButtonEnabler.Invoke(this.printButton, ConstantResolver.ReadInt32(42328) != 0);
        }

        /// <summary>
        /// With at least the resolved number of parts, each kept part is passed through
        /// SelfHolder017 and followed by a separator. Otherwise the whole box text is used. Either
        /// result is passed through SelfHolder017 again and combined by DuneHatch.
        /// </summary>
        private string FormatSerialNumbers()
        {
            string result = string.Empty;
            string text = this.firstNameTextBox.Text;
            char[] separator = new char[ConstantResolver.ReadInt32(42332)];
            separator[ConstantResolver.ReadInt32(42336)] = (char)ConstantResolver.ReadInt32(42340);
            string[] parts = text.Split(separator);
            if (parts.Length >= ConstantResolver.ReadInt32(42344))
            {
                // The upper bound subtracts a resolved offset from parts.Length, leaving trailing
                // parts out; if the offset reaches the part count, nothing is appended.
                for (int i = ConstantResolver.ReadInt32(42348); i < parts.Length - ConstantResolver.ReadInt32(42356); i += ConstantResolver.ReadInt32(42352))
                {
                    result = string.Concat(result, SelfHolder017.Invoke(parts[i]), DefaultValues.GetString(1266));
                }
            }
            else
            {
                result = this.firstNameTextBox.Text;
            }
            result = DuneHatch.Execute(SelfHolder017.Invoke(result), DefaultValues.GetString(52635));
            return result;
        }

        /// <summary>
        /// day.ToString() gives the enum name, so entries must match it exactly, case included. For
        /// example, days {"Monday", "Friday"} with DayOfWeek.Friday match on the second entry.
        /// </summary>
        private bool ContainsDay(DayOfWeek day, string[] days)
        {
            string[] array = days;
            for (int i = ConstantResolver.ReadInt32(42360); i < array.Length; i += ConstantResolver.ReadInt32(42368))
            {
                if (array[i] == day.ToString())
                {
                    return ConstantResolver.ReadInt32(42364) != 0;
                }
            }
            return ConstantResolver.ReadInt32(42372) != 0;
        }

        private DateTime AdjustToAllowedDay(DateTime date)
        {
            // The list of day names comes from one column of one row of the query result, as a
            // single string that is split below.
            string text = CellValueConverter.Invoke(InstanceHolder117.Invoke(this.dbConnection, DefaultValues.GetString(52253)).Rows[ConstantResolver.ReadInt32(42376)][DefaultValues.GetString(3175)]);
            char[] separator = new char[ConstantResolver.ReadInt32(42380)];
            separator[ConstantResolver.ReadInt32(42384)] = (char)ConstantResolver.ReadInt32(42388);
            string[] array = text.Split(separator);
            DateTime dateTime = date;
            // The number of passes depends on whether the starting date's own weekday is in the
            // list.
            int num = this.ContainsDay(dateTime.DayOfWeek, array) ? ConstantResolver.ReadInt32(42396) : ConstantResolver.ReadInt32(42392);
            int num2 = ConstantResolver.ReadInt32(42400);
            // The loop undoes its counter step on days not in the list, so this early return stops
            // it from searching a week with no listed day.
            if (!Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>().Any(d => this.ContainsDay(d, array)))
            {
                return dateTime;
            }
            for (int i = ConstantResolver.ReadInt32(42404); i <= num; i += ConstantResolver.ReadInt32(42416))
            {
                // num2 grows every pass, so each pass asks Holder066 for a date further from date;
                // the value from the last pass is returned.
                dateTime = Holder066.Execute(ref date, -num2);
                if (!this.ContainsDay(dateTime.DayOfWeek, array))
                {
                    i -= ConstantResolver.ReadInt32(42408);
                }
                num2 += ConstantResolver.ReadInt32(42412);
            }
            return dateTime;
        }

        /// <summary>
        /// Each query row becomes a string column named by one field, and its value in the single
        /// new row comes from another field. DataColumnCollection throws on duplicate names, so the
        /// query rows and any existing columns of dataTable must not share a name.
        /// </summary>
        private void LoadDataTable()
        {
            string text = DefaultValues.GetString(101305);
            DataTable table = QueryExecutor.Invoke(this.dbConnection, text, ConstantResolver.ReadInt32(42420), ConstantResolver.ReadInt32(42424), DefaultValues.GetString(52753), "", "", ConstantResolver.ReadInt32(42428) != 0);
            DataRow dataRow = this.dataTable.NewRow();
            foreach (DataRow row in table.Rows)
            {
                this.dataTable.Columns.Add(CellValueConverter.Invoke(row[DefaultValues.GetString(3030)]), typeof(string));
                dataRow[CellValueConverter.Invoke(row[DefaultValues.GetString(3030)])] = CellValueConverter.Invoke(row[DefaultValues.GetString(3175)]);
            }
            // All values are written into the one row, which is then added, so the table gains one
            // row per call.
            this.dataTable.Rows.Add(dataRow);
        }

        private void OnResetConfirmClick(object sender, EventArgs e)
        {
            // The MessageBox result is compared as an integer with a resolved constant; any other
            // answer leaves the record and form untouched.
            if ((int)MessageBox.Show(DefaultValues.GetString(62728), DefaultValues.GetString(34210), (MessageBoxButtons)ConstantResolver.ReadInt32(42432), (MessageBoxIcon)ConstantResolver.ReadInt32(42436), (MessageBoxDefaultButton)ConstantResolver.ReadInt32(42440)) == ConstantResolver.ReadInt32(42444))
            {
                // A record id equal to the resolved value is skipped, so InstanceHolder0863 gets
                // only other ids before the form is reset.
                if (this.recordId != ConstantResolver.ReadInt32(42448))
                {
                    InstanceHolder0863.Invoke(this.dbConnection, this.recordId);
                }
                this.ResetForm(ConstantResolver.ReadInt32(42452) != 0);
            }
        }
    }
}
