/*
 * Part of the Manual4473 control that manages the grid's "LWFEE" card fee row and sends the form
 * to QuickBooks as a sales receipt. Grid edit events recompute the fee row from the row above it
 * and then set saveButton.Enabled from CanPrint. PrintReceipt validates the form, calls the log
 * export, joins every row's Details into one note, builds a receipt with QBCreateSalesTransaction
 * and saves it through QuickBooks.Manage.SaveSalesReceipt. A colored popup then reports success,
 * item failure or cancel. The QuickBooks steps are skipped whenever Program.QBLed is false.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Collections;
using TelvoLio.QuickBooks;
using TelvoLio.Models;
using DevComponents.Editors.DateTimeAdv;

namespace TelvoLio.Dispositions
{
    public partial class Manual4473 : UserControl
    {
        /// <summary>
        /// Returns true only when QBLed is set, some row has Code "LWFEE" and ProcessCCFee is 1.
        /// Each LWFEE match rewrites the same flag, so duplicate fee rows give the same result. If
        /// reading the rows throws, the result falls back to the ProcessCCFee setting alone,
        /// whether or not an LWFEE row exists.
        /// </summary>
        private bool CanPrint()
        {
            if (!Program.QBLed)
                return false;

            bool hasKeys = false;
            try
            {
                for (int r = 0; r < itemTable.Rows.Count; r++)
                {
                    if (itemTable.Rows[r]["Code"].ToString() == "LWFEE")
                    {
                        hasKeys = Configuration.Defaults.NF4473.ProcessCCFee == 1;
                    }
                }
            }
            catch
            {
                hasKeys = Configuration.Defaults.NF4473.ProcessCCFee == 1;
            }    

            return hasKeys;
        }

        /// <summary>
        /// Applies only when CalcCreditLW is 1 and the current row is LWFEE. Price becomes 3% of
        /// the previous row's Total, and Total becomes Price times Qty. For example, a previous
        /// Total of 100.00 with Qty 1 gives Price 3 and Total formatted as 3. Price is stored as a
        /// raw double, while Total goes through FormatMoney. Any exception is swallowed, such as no
        /// current cell or a fee row at index 0, whose previous row is -1.
        /// </summary>
        private void ApplyCardFee()
        {
            try
            {
                if (Configuration.Defaults.NF4473.CalcCreditLW == 1
                    && itemTable.Rows[itemsGrid.CurrentCell.RowIndex]["Code"].ToString() == "LWFEE")
                {
                    itemTable.Rows[itemsGrid.CurrentCell.RowIndex]["Price"] =
                            TelvoLio.Utility.Utility.DeformatMoney(itemTable.Rows[itemsGrid.CurrentCell.RowIndex - 1]["Total"].ToString()) * 0.03;
                    itemTable.Rows[itemsGrid.CurrentCell.RowIndex]["Total"] = Utility.Utility.FormatMoney(
                        Utility.Utility.DeformatMoney(itemTable.Rows[itemsGrid.CurrentCell.RowIndex]["Price"].ToString()) * Utility.Utility.DeformatMoney(itemTable.Rows[itemsGrid.CurrentCell.RowIndex]["Qty"].ToString()));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Both grid handlers recalculate the fee only when QBLed is set, then refresh saveButton
        /// from CanPrint.
        /// </summary>
        private void HandleCellCancel(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (Program.QBLed)
            {
                ApplyCardFee();
            }
            saveButton.Enabled = CanPrint();
        }

        private void HandleCellChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (Program.QBLed)
            {
                ApplyCardFee();
            }
            saveButton.Enabled = CanPrint();
        }

        private void RefreshSaleDate(object sender, EventArgs e)
        {
            birthDateInput.Value = DateTime.Now;
        }

        private void PrintReceipt(object sender, EventArgs e)
        {
            if(!ValidateForm())
            {
                return;
            }
            // The log export runs before the QBLed check, so it happens even when QuickBooks is
            // off.
            TransactionsMiscellaneous.FFLLogsToTextFile();

            if (!Program.QBLed)
                return;

            QBDispose.QBSalesReceipt qb;
            // For example, 250.00 in LabelX28 and 50.00 in labelX33 give a total of 200.
            double total = Utility.Utility.DeformatMoney(LabelX28.Text) - Utility.Utility.DeformatMoney(labelX33.Text);
            string note = "";

            // Rows A and B give "A\nB". An empty table leaves the note as "".
            int i2 = 0; while (i2 < itemTable.Rows.Count)
            {
                if (i2 == 0)
                {
                    note = itemTable.Rows[i2]["Details"].ToString();
                }
                else
                {
                    note = note + "\n" + itemTable.Rows[i2]["Details"];
                }
                ++i2;
            }
            qb = QBCreateSalesTransaction(comboBoxEx1.Text, comboBoxEx2.Text, Utility.Utility.DeformatMoney(textBoxX24.Text), total, note, "",
             textBoxX30.Text, textBoxX31.Text + "/" + textBoxX32.Text, false);

            try
            {
                DialogResult result = QuickBooks.Manage.SaveSalesReceipt(qb);
                // A false genSaleReceipt is reported as a cancel. Only when it is true does
                // qbSuccess choose between the success and item-failure popups.
                if (qb.genSaleReceipt)
                {
                    if (qb.qbSuccess)
                    {
                        string popSuccess = Utility.Utility.GetPlaceHolderString("Dispositions_popup_qb_entry_success", new ArrayList { qb.comboBoxExCustomer.Text });
                        // alertCounter is raised before each popup and passed to it, so each alert
                        // gets a new number.
                        alertCounter += 1;
                        Utility.Popup.CustomPopup(popSuccess, alertCounter, 500,2400, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Blue,
                            DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft);

                        // The QuickBooks_Key row for recordId gets P5 = 2 only after a successful
                        // save. UpdateButtonState then refreshes the buttons.
                        dbConnection.executeSql("UPDATE QuickBooks_Key SET P5 = 2 WHERE P1 = '" + recordId + "'", dbConnection.connFFL);
                        UpdateButtonState();
                    }
                    else
                    {
                        string popItemFailure = Utility.Utility.GetPlaceHolderString("Dispositions_popup_qb_entry_item_failure", new ArrayList { qb.comboBoxExCustomer.Text });
                        alertCounter += 1;
                        Utility.Popup.CustomPopup(popItemFailure, alertCounter, 500, 2400, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Red,
                            DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft);
                    }
                }
                else
                {
                    string popCancel = Utility.Utility.GetPlaceHolderString("Dispositions_popup_qb_entry_canceled", new ArrayList { qb.comboBoxExCustomer.Text });

                    alertCounter += 1;
                    Utility.Popup.CustomPopup(popCancel, alertCounter, 500,2400, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Magenta,
                        DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft);
                }
            }
            finally
            {
                // The receipt is disposed even when SaveSalesReceipt or a popup throws.
                if (qb != null)
                {
                    ((IDisposable)qb).Dispose();
                }

            }
        }
    }
}
