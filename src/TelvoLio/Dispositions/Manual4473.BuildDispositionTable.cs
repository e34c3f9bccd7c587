/*
 * Builds a one-row DataTable of 28 string columns for a disposition record. The values come from
 * the form's text boxes and date picker, from the LicenseeData, SettingsData and RecordLookup
 * tables, from the passed-in party table, and from instance fields of the class. Each address is
 * joined with string.Concat, using separator strings from DefaultValues.GetString. The store and
 * residence addresses switch layout depending on whether one of their parts is empty. Because the
 * row is added by position, the column list and the value array must stay in the same order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
    public partial class Manual4473 : UserControl
    {
        /// <summary>
        /// Returns a new table on each call. The transactionNumber and notes values go straight
        /// into their columns. The partyTable argument is read only when useOtherParty is true, and
        /// isChecked only decides which of two strings fills the paired yes/no columns.
        /// </summary>
        private DataTable BuildDispositionTable(string transactionNumber, DataTable sourceTable, bool isChecked, string notes, DataTable partyTable)
        {
            DataTable table = new DataTable();
            // Starts empty so that the party column holds an empty string, not null, when
            // useOtherParty is false.
            string partyAddress = string.Empty;
            // Rows.Add at the end fills these columns by position, so any column added, removed or
            // moved here needs the same change in the value array. An array longer than the column
            // count makes Rows.Add throw an ArgumentException.
            table.Columns.Add(DefaultValues.GetString(8435), typeof(string));
            table.Columns.Add(DefaultValues.GetString(8695), typeof(string));
            table.Columns.Add(DefaultValues.GetString(8745), typeof(string));
            table.Columns.Add(DefaultValues.GetString(8767), typeof(string));
            table.Columns.Add(DefaultValues.GetString(8977), typeof(string));
            table.Columns.Add(DefaultValues.GetString(9023), typeof(string));
            table.Columns.Add(DefaultValues.GetString(9051), typeof(string));
            table.Columns.Add(DefaultValues.GetString(9111), typeof(string));
            table.Columns.Add(DefaultValues.GetString(101712), typeof(string));
            table.Columns.Add(DefaultValues.GetString(8513), typeof(string));
            table.Columns.Add(DefaultValues.GetString(8551), typeof(string));
            table.Columns.Add(DefaultValues.GetString(8647), typeof(string));
            table.Columns.Add(DefaultValues.GetString(9157), typeof(string));
            table.Columns.Add(DefaultValues.GetString(9189), typeof(string));
            table.Columns.Add(DefaultValues.GetString(8785), typeof(string));
            table.Columns.Add(DefaultValues.GetString(8809), typeof(string));
            table.Columns.Add(DefaultValues.GetString(8861), typeof(string));
            table.Columns.Add(DefaultValues.GetString(8837), typeof(string));
            table.Columns.Add(DefaultValues.GetString(8897), typeof(string));
            table.Columns.Add(DefaultValues.GetString(8877), typeof(string));
            table.Columns.Add(DefaultValues.GetString(8925), typeof(string));
            table.Columns.Add(DefaultValues.GetString(8577), typeof(string));
            table.Columns.Add(DefaultValues.GetString(8597), typeof(string));
            table.Columns.Add(DefaultValues.GetString(8608), typeof(string));
            table.Columns.Add(DefaultValues.GetString(8498), typeof(string));
            table.Columns.Add(DefaultValues.GetString(9291), typeof(string));
            table.Columns.Add(DefaultValues.GetString(9345), typeof(string));
            table.Columns.Add(DefaultValues.GetString(9231), typeof(string));

            // The second address line is appended after a separator only when it has text, so a
            // blank second line leaves no stray separator.
            string street = !string.IsNullOrEmpty(txtAddress2.Text)
                ? string.Concat(txtAddress.Text, DefaultValues.GetString(1266), txtAddress2.Text)
                : txtAddress.Text;

            // City, county and state pass through TextFormatter.Format. The street and zip are
            // used exactly as typed.
            string buyerAddress = string.Concat(new string[]
            {
                street,
                DefaultValues.GetString(17249),
                TextFormatter.Format(txtCity.Text),
                DefaultValues.GetString(1269),
                TextFormatter.Format(txtCounty.Text),
                DefaultValues.GetString(1269),
                TextFormatter.Format(txtState.Text),
                DefaultValues.GetString(1266),
                txtZip.Text
            });

            string storeAddress;
            // Checks whether one licensee column is empty. If it is, the address has five parts;
            // otherwise that column's value is inserted after the second part, giving six parts.
            // Each row index is fetched separately through ConstantResolver.GetValue.
            if (string.IsNullOrEmpty(LicenseeData.GetTable().Rows[ConstantResolver.GetValue(42812)][DefaultValues.GetString(14541)].ToString()))
            {
                storeAddress = string.Concat(new string[]
                {
                    LicenseeData.GetTable().Rows[ConstantResolver.GetValue(42824)][DefaultValues.GetString(1289)].ToString(),
                    DefaultValues.GetString(17249),
                    LicenseeData.GetTable().Rows[ConstantResolver.GetValue(42836)][DefaultValues.GetString(1308)].ToString(),
                    DefaultValues.GetString(17249),
                    LicenseeData.GetTable().Rows[ConstantResolver.GetValue(42848)][DefaultValues.GetString(1323)].ToString(),
                    DefaultValues.GetString(1269),
                    LicenseeData.GetTable().Rows[ConstantResolver.GetValue(42860)][DefaultValues.GetString(1332)].ToString(),
                    DefaultValues.GetString(1266),
                    LicenseeData.GetTable().Rows[ConstantResolver.GetValue(42872)][DefaultValues.GetString(1343)].ToString()
                });
            }
            else
            {
                storeAddress = string.Concat(new string[]
                {
                    LicenseeData.GetTable().Rows[ConstantResolver.GetValue(42884)][DefaultValues.GetString(1289)].ToString(),
                    DefaultValues.GetString(17249),
                    LicenseeData.GetTable().Rows[ConstantResolver.GetValue(42896)][DefaultValues.GetString(1308)].ToString(),
                    DefaultValues.GetString(17249),
                    LicenseeData.GetTable().Rows[ConstantResolver.GetValue(42908)][DefaultValues.GetString(14541)].ToString(),
                    DefaultValues.GetString(17249),
                    LicenseeData.GetTable().Rows[ConstantResolver.GetValue(42920)][DefaultValues.GetString(1323)].ToString(),
                    DefaultValues.GetString(1269),
                    LicenseeData.GetTable().Rows[ConstantResolver.GetValue(42932)][DefaultValues.GetString(1332)].ToString(),
                    DefaultValues.GetString(1266),
                    LicenseeData.GetTable().Rows[ConstantResolver.GetValue(42944)][DefaultValues.GetString(1343)].ToString()
                });
            }

            // When the party column checked on this line is empty, partyName holds only the other
            // name column. Otherwise both are joined with a separator. The result is placed inside
            // a four-part party address.
            if (useOtherParty)
            {
                string partyName = partyTable.Rows[ConstantResolver.GetValue(42948)][DefaultValues.GetString(101735)].ToString() == ""
                    ? partyTable.Rows[ConstantResolver.GetValue(42960)][DefaultValues.GetString(101760)].ToString()
                    : string.Concat(
                        partyTable.Rows[ConstantResolver.GetValue(42952)][DefaultValues.GetString(101760)].ToString(),
                        DefaultValues.GetString(1266),
                        partyTable.Rows[ConstantResolver.GetValue(42956)][DefaultValues.GetString(101735)].ToString());

                partyAddress = string.Concat(new string[]
                {
                    partyTable.Rows[ConstantResolver.GetValue(42972)][DefaultValues.GetString(101785)].ToString(),
                    DefaultValues.GetString(101804),
                    partyName,
                    DefaultValues.GetString(1269),
                    partyTable.Rows[ConstantResolver.GetValue(42992)][DefaultValues.GetString(101817)].ToString(),
                    DefaultValues.GetString(1269),
                    partyTable.Rows[ConstantResolver.GetValue(43004)][DefaultValues.GetString(101836)].ToString(),
                    DefaultValues.GetString(1266),
                    partyTable.Rows[ConstantResolver.GetValue(43016)][DefaultValues.GetString(101857)].ToString()
                });
            }

            // Looks up the residence record by residenceSource and splits one of its columns on a
            // single character. Each part is then read at an index from ConstantResolver.GetValue.
            // If the split yields fewer parts than an index needs, the array access throws
            // IndexOutOfRangeException.
            string residenceText = RecordLookup.GetTable(residenceSource, DefaultValues.GetString(52543)).Rows[ConstantResolver.GetValue(43020)][DefaultValues.GetString(3175)].ToString();
            string[] residenceParts = residenceText.Split(new char[] { (char)ConstantResolver.GetValue(43032) });

            string residenceAddress;
            // An empty part here selects the four-part layout. A non-empty one selects the
            // five-part layout, which adds that part.
            if (string.IsNullOrEmpty(residenceParts[ConstantResolver.GetValue(43036)].ToString()))
            {
                residenceAddress = string.Concat(new string[]
                {
                    residenceParts[ConstantResolver.GetValue(43048)].ToString(),
                    DefaultValues.GetString(1269),
                    residenceParts[ConstantResolver.GetValue(43060)].ToString(),
                    DefaultValues.GetString(1269),
                    residenceParts[ConstantResolver.GetValue(43072)].ToString(),
                    DefaultValues.GetString(1266),
                    residenceParts[ConstantResolver.GetValue(43084)].ToString()
                });
            }
            else
            {
                residenceAddress = string.Concat(new string[]
                {
                    residenceParts[ConstantResolver.GetValue(43096)].ToString(),
                    DefaultValues.GetString(1269),
                    residenceParts[ConstantResolver.GetValue(43108)].ToString(),
                    DefaultValues.GetString(1269),
                    residenceParts[ConstantResolver.GetValue(43120)].ToString(),
                    DefaultValues.GetString(1269),
                    residenceParts[ConstantResolver.GetValue(43132)].ToString(),
                    DefaultValues.GetString(1266),
                    residenceParts[ConstantResolver.GetValue(43144)].ToString()
                });
            }

            // The two strings are swapped by isChecked, so the pair of columns works as opposite
            // check marks. For example, with isChecked true the first column gets GetString(5911)
            // and the second gets GetString(11541); with false they are reversed.
            string yesText = isChecked ? DefaultValues.GetString(5911) : DefaultValues.GetString(11541);
            string noText = isChecked ? DefaultValues.GetString(11541) : DefaultValues.GetString(5911);

            DateTime date = dtpDate.Value;
            // Only one piece of this split date is used, as datePart. The full formatted date is
            // computed again below for the last column.
            string[] dateParts = DateFormatter.Format(ref date).Split(new char[] { (char)ConstantResolver.GetValue(43156) });

            // These locals are computed ahead of Rows.Add and passed in the same order as the
            // columns they fill.
            string storeLicense = LicenseeData.GetTable().Rows[ConstantResolver.GetValue(43204)][DefaultValues.GetString(1350)].ToString();
            string residencePart = residenceParts[ConstantResolver.GetValue(43220)].ToString();
            string datePart = dateParts[ConstantResolver.GetValue(43272)].ToString();
            string settingValue = SettingsData.GetTable().Rows[ConstantResolver.GetValue(43284)][DefaultValues.GetString(64765)].ToString();
            // DateFormatter.Format takes the date by ref, so the earlier call may have changed the
            // local. Reloading it from the picker gives the second call the same starting value as
            // the first.
            date = dtpDate.Value;
            string dateText = DateFormatter.Format(ref date);

            // The values follow the column order above. The itemDetail, recordDetail and
            // extraDetail fields are read as they stand at the moment of the call.
            table.Rows.Add(new object[]
            {
                txtName.Text,
                transactionNumber,
                buyerAddress,
                itemDetail1,
                itemDetail2,
                itemDetail3,
                itemDetail4,
                itemDetail5,
                itemDetail6,
                storeLicense,
                storeAddress,
                partyAddress,
                residencePart,
                residenceAddress,
                recordDetail1,
                recordDetail2,
                recordDetail3,
                recordDetail4,
                recordDetail5,
                recordDetail6,
                recordDetail7,
                yesText,
                noText,
                notes,
                datePart,
                extraDetail,
                settingValue,
                dateText
            });
            // The caller receives a table holding exactly this one row.
            return table;
        }
    }
}
