/*
 * Checks two form inputs, copies the form's field values into rows of additionalInfoTable, and
 * then either closes the form or raises a desktop alert. Every write goes through SetInfoValue,
 * which finds a row by the constant stored under an integer key and sets one named column on it.
 * Alerts go through ShowAlert, which reads five constants from its key upward and adds the first
 * one to the shared ChangeTicks field. The order matters: the input checks come first, then all
 * the writes, then a pass over the table, and only then the row validation that decides whether
 * the form closes.
 */
using System;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using App.Singletons;

namespace TelvoLio.NFA
{
    public partial class NFAForm4Data : Office2007Form
    {
        private void ShowDesktopAlerts(object sender, EventArgs e)
        {
            // 1. 必填项校验
            if (SingletonHolder1373.Call(SingletonHolder075.Invoke(sourceTextBox)))
            {
                // Alert keys here are 20 apart (11620, 11640, 11780) because ShowAlert reads key
                // through key+16. For 11620 it reads 11620, 11624, 11628, 11632 and 11636, so the
                // next key starts clear at 11640.
                ShowAlert(ResourceStrings.Get(25787), 11620);
                return;
            }
            if (SingletonHolder1373.Call(SingletonHolder075.Invoke(filterComboBox)))
            {
                ShowAlert(ResourceStrings.Get(25919), 11640);
                // Only this failed check touches its control after alerting. Both checks return
                // before any row is written.
                SingletonHolder028.Invoke(filterComboBox);
                return;
            }

            // 2. 写入附加信息表
            SetInfoValue(11660, ResourceStrings.Get(30006), ResourceStrings.Get(4393));
            if (SingletonHolder1373.Call(SingletonHolder075.Invoke(detailTextBox)))
            {
                // Row keys step by 4 from 11660 to 11772, one row per field, with 11756 reusing
                // the column of 11752.
                SetInfoValue(11664, ResourceStrings.Get(9369), SingletonHolder075.Invoke(nameTextBox));
            }
            else
            {
                // In this branch the stored value joins the name text, a resource string and the
                // detail text through one call.
                SetInfoValue(11668, ResourceStrings.Get(9369),
                    SingletonHolder119.Call(SingletonHolder075.Invoke(nameTextBox), ResourceStrings.Get(23260), SingletonHolder075.Invoke(detailTextBox)));
            }
            SetInfoValue(11672, ResourceStrings.Get(9107),
                Marker048.Invoke(checkBoxUseCard) ? ResourceStrings.Get(4393) : ResourceStrings.Get(9334));
            SetInfoValue(11676, ResourceStrings.Get(9118), SingletonHolder075.Invoke(referenceTextBox));
            SetInfoValue(11680, ResourceStrings.Get(9281), SingletonHolder075.Invoke(ownerTextBox));
            SetInfoValue(11684, ResourceStrings.Get(30027),
                Marker048.Invoke(checkBoxValidate) ? ResourceStrings.Get(4393) : ResourceStrings.Get(9334));
            SetInfoValue(11688, ResourceStrings.Get(30040), SingletonHolder075.Invoke(dateTextBox));
            SetInfoValue(11692, ResourceStrings.Get(30057), SingletonHolder075.Invoke(dueTextBox));
            SetInfoValue(11696, ResourceStrings.Get(30104), SingletonHolder075.Invoke(dateInput));
            SetInfoValue(11700, ResourceStrings.Get(30133), cardTypeName);
            SetInfoValue(11704, ResourceStrings.Get(30156), SingletonHolder075.Invoke(amountTextBox));
            SetInfoValue(11708, ResourceStrings.Get(30173), SingletonHolder075.Invoke(commentTextBox));
            SetInfoValue(11712, ResourceStrings.Get(30194), SingletonHolder075.Invoke(inputBox));
            SetInfoValue(11716, ResourceStrings.Get(30209), SingletonHolder075.Invoke(descriptionTextBox));
            SetInfoValue(11720, ResourceStrings.Get(30226), SingletonHolder075.Invoke(codeTextBox));
            SetInfoValue(11724, ResourceStrings.Get(30239), SingletonHolder075.Invoke(unitTextBox));
            SetInfoValue(11728, ResourceStrings.Get(30254), SingletonHolder075.Invoke(periodTextBox));
            SetInfoValue(11732, ResourceStrings.Get(12556), SingletonHolder075.Invoke(taxTextBox));
            SetInfoValue(11736, ResourceStrings.Get(9864), SingletonHolder075.Invoke(valueTextBox));
            SetInfoValue(11740, ResourceStrings.Get(9288), SingletonHolder075.Invoke(ratioTextBox));
            SetInfoValue(11744, ResourceStrings.Get(12677), SingletonHolder075.Invoke(quantityTextBox));
            SetInfoValue(11748, ResourceStrings.Get(12757), SingletonHolder075.Invoke(rateTextBox));
            // The first write sets a default for this column. The later conditional write replaces
            // it, so the two must stay in this order.
            SetInfoValue(11752, ResourceStrings.Get(9337), ResourceStrings.Get(26022));
            if (Marker048.Invoke(excludeCheckBox))
            {
                SetInfoValue(11756, ResourceStrings.Get(9337), ResourceStrings.Get(26033));
                // Staging rows are rebuilt only when the exclude box is marked, and only after the
                // replacement value is written.
                RebuildStagingRows();
            }
            SetInfoValue(11760, ResourceStrings.Get(12829), SingletonHolder075.Invoke(sourceTextBox));
            SetInfoValue(11764, ResourceStrings.Get(12907), SingletonHolder075.Invoke(targetTextBox));
            SetInfoValue(11768, ResourceStrings.Get(12989), SingletonHolder075.Invoke(remarksTextBox));

            // The matching row is looked up in the combo box's own data table by a value taken
            // from the combo box. Its column 13862 value is then stored under the same column
            // name.
            var selectedRow = SingletonHolder1213.Invoke(TableRows.Invoke(filterComboBox.ComboDataDT), SingletonHolder0302.Invoke(filterComboBox));
            SetInfoValue(11772, ResourceStrings.Get(13862),
                SingletonHolder0213.Call(SingletonHolder114.Invoke(selectedRow, ResourceStrings.Get(13862))));

            // This runs once, after every write and before validation reads the row at 11776.
            SingletonHolder0103.Invoke(additionalInfoTable);

            // 3. 校验通过则关闭窗体，否则提示
            if (ValidateRow(SingletonHolder1213.Invoke(TableRows.Invoke(additionalInfoTable), Constants.Get(11776))))
            {
                // The form closes only when the validated row passes. Otherwise the method falls
                // through to the alert below.
                FormCloser.Call(this);
                return;
            }
            ShowAlert(configKey, 11780);
        }

        private void SetInfoValue(int rowKey, string column, object value)
        {
            SingletonHolder1182.Invoke(SingletonHolder1213.Invoke(TableRows.Invoke(additionalInfoTable), Constants.Get(rowKey)), column, value);
        }

        private void ShowAlert(string title, int key)
        {
            // The field is added to, not set, so each alert carries the running total of every key
            // value added so far.
            ChangeTicks += Constants.Get(key);
            SingletonHolder0633.Invoke(AlertFactory.Call(
                title,
                ChangeTicks,
                Constants.Get(key + 4),
                Constants.Get(key + 8),
                (eDesktopAlertColor)Constants.Get(key + 12),
                (eAlertPosition)Constants.Get(key + 16)));
        }
    }
}
