/*
 * Reacts to payment-type check boxes and rebuilds receipt lines from table rows. A checked box
 * changes its font, sets whether the header label and memo box show, and maps its caption to a pay
 * type that can set ReceiptDate from SpareTable. RefreshReceipts hands each row that passes the
 * name check to SaveLineItem, calls AddReceiptItem when that returns false, and otherwise raises
 * an alert. SaveLineItem reads RowOffset, which RefreshReceipts advances, and LastSyncTicks grows
 * with each alert.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TelvoLio.QBDispose
{
    public partial class QBSalesReceipt : OfficeForm
    {
        private void OnCheckBoxChanged(object sender, EventArgs e)
        {
            // The sender is cast directly, so the handler must only be attached to CheckBoxX
            // controls.
            CheckBoxX chk = (CheckBoxX)sender;
            if (chk.Checked)
            {
                // A Font's style can't be changed in place, so a new Font is built from the
                // current one with a looked-up style.
                chk.Font = new Font(chk.Font, (FontStyle)IntConstants.GetIndex(30908));
                // The label and the memo box each pick one of two looked-up flags, depending on
                // whether the caption matches either of two resource strings; a nonzero flag means
                // visible.
                checkHeaderLabel.Visible = (((chk.Text == StringResources.GetString(63660)) || (chk.Text == StringResources.GetString(63687))) ? IntConstants.GetIndex(30916) : IntConstants.GetIndex(30912)) != 0;
                memoBox.Visible = (((chk.Text == StringResources.GetString(63660)) || (chk.Text == StringResources.GetString(63687))) ? IntConstants.GetIndex(30924) : IntConstants.GetIndex(30920)) != 0;

                string paytype = String.Empty;
                string text = chk.Text;
                // The caption is tested against seven resource strings in turn; the first match
                // sets the pay type, and any other caption gets a default pay type.
                if (text == StringResources.GetString(63716))
                {
                    paytype = StringResources.GetString(63883);
                }
                else if (text == StringResources.GetString(63660))
                {
                    paytype = StringResources.GetString(63892);
                }
                else if (text == StringResources.GetString(63741))
                {
                    paytype = StringResources.GetString(63903);
                }
                else if (text == StringResources.GetString(63766))
                {
                    paytype = StringResources.GetString(63912);
                }
                else if (text == StringResources.GetString(63803))
                {
                    paytype = StringResources.GetString(63933);
                }
                else if (text == StringResources.GetString(63836))
                {
                    paytype = StringResources.GetString(63950);
                }
                else if (text == StringResources.GetString(63687))
                {
                    paytype = StringResources.GetString(63981);
                }
                else
                {
                    paytype = StringResources.GetString(19955);
                }
                // ReceiptDate changes only when the filter matches at least one row, so a pay type
                // with no row keeps the previous date.
                var rows = SpareTable.Select(InstanceHolder0082.Create(StringResources.GetString(63994), paytype));
                if (rows.Length > 0)
                {
                    ReceiptDate = rows[IntConstants.GetIndex(30948)][StringResources.GetString(8811)].ToString();
                }

            }
            else
            {
                chk.Font = new Font(chk.Font, (FontStyle)IntConstants.GetIndex(30952));
            }
        }

        private void RefreshReceipts()
        {
            // When the row count equals a looked-up count, FirearmsTable is handled directly;
            // otherwise every table from BuildReceiptDataSet goes through the same steps.
            if (FirearmsTable.Rows.Count == IntConstants.GetIndex(30956))
            {
                ItemCount = IntConstants.GetIndex(30960);
                if (!SlotHolder013.IsEmpty(FirearmsTable.Rows[IntConstants.GetIndex(30964)][StringResources.GetString(41975)].ToString()))
                {
                    // AddReceiptItem runs only when SaveLineItem returns false.
                    if (!SaveLineItem(FirearmsTable.Rows[IntConstants.GetIndex(30968)][StringResources.GetString(41975)].ToString(), FirearmsTable.Rows[IntConstants.GetIndex(30972)][StringResources.GetString(59815)].ToString()))
                    {
                        AddReceiptItem(FirearmsTable.Rows[IntConstants.GetIndex(30976)]);
                    }
                }
                else
                {
                    // A row that fails the name check is not posted; two of its fields and the
                    // InstanceHolder0583 value fill the alert message.
                    string message = string.Format(StringResources.GetString(64045), FirearmsTable.Rows[IntConstants.GetIndex(30980)][StringResources.GetString(59815)].ToString(), InstanceHolder0583.Get(), FirearmsTable.Rows[IntConstants.GetIndex(30984)][StringResources.GetString(25882)].ToString());
                    // LastSyncTicks is raised before the alert call, so each alert receives the
                    // updated total.
                    LastSyncTicks += IntConstants.GetIndex(30988);
                    InstanceHolder0563.Invoke(InstanceHolder0453.Invoke(message, LastSyncTicks, IntConstants.GetIndex(30992), IntConstants.GetIndex(30996), (eDesktopAlertColor)IntConstants.GetIndex(31000), (eAlertPosition)IntConstants.GetIndex(31004)));
                }
            }
            else
            {
                foreach (DataTable table in BuildReceiptDataSet().Tables)
                {
                    ItemCount = table.Rows.Count;
                    if (!SlotHolder013.IsEmpty(table.Rows[IntConstants.GetIndex(31008)][StringResources.GetString(41975)].ToString()))
                    {
                        if (!SaveLineItem(table.Rows[IntConstants.GetIndex(31012)][StringResources.GetString(41975)].ToString(), table.Rows[IntConstants.GetIndex(31016)][StringResources.GetString(59815)].ToString()))
                        {
                            AddReceiptItem(table.Rows[IntConstants.GetIndex(31020)]);
                        }
                        // RowOffset moves only for tables that pass the name check, whatever
                        // SaveLineItem returned.
                        RowOffset += IntConstants.GetIndex(31024);
                    }
                    else
                    {
                        string message = string.Format(StringResources.GetString(64045), table.Rows[IntConstants.GetIndex(31028)][StringResources.GetString(59815)].ToString(), InstanceHolder0583.Get(), table.Rows[IntConstants.GetIndex(31032)][StringResources.GetString(25882)].ToString());
                        LastSyncTicks += IntConstants.GetIndex(31036);
                        InstanceHolder0563.Invoke(InstanceHolder0453.Invoke(message, LastSyncTicks, IntConstants.GetIndex(31040), IntConstants.GetIndex(31044), (eDesktopAlertColor)IntConstants.GetIndex(31048), (eAlertPosition)IntConstants.GetIndex(31052)));
                    }
                }
            }
            // Both of these calls run once per refresh, on both branches, after all rows are
            // handled.
            SingletonHolder05.Invoke(FirearmsTable);
            InstanceHolder0763.Invoke(itemGrid);
        }

        /// <summary>
        /// The return value tells RefreshReceipts whether to fall back to AddReceiptItem.
        /// </summary>
        private bool SaveLineItem(string DisplayName, string ItemValue)
        {
            bool result = IntConstants.GetIndex(31056) != 0;
            DataRow[] newDr;
            string CompanyName = InstanceHolder115.Invoke(PrimaryDb, DisplayName);
            // The company name from InstanceHolder115 is the first choice of key; if it fails the
            // check, the filter is built from DisplayName and the SingletonHolder31 value.
            if (!SlotHolder013.IsEmpty(CompanyName))
            {
                newDr = LineItemTable.Select(InstanceHolder0082.Create(StringResources.GetString(58353), CompanyName));
            }
            else
            {
                newDr = LineItemTable.Select(InstanceHolder0112.Format(StringResources.GetString(54576), SingletonHolder31.c2c7548fd596d730833f05cbe6abc3180(), DisplayName));
            }
            if (newDr.Length > 0)
            {
                // The currency column read depends on whether the SingletonHolder31 value equals
                // that column's own name.
                string currencyValue = SingletonHolder31.c2c7548fd596d730833f05cbe6abc3180() == StringResources.GetString(16791)
                    ? newDr[IntConstants.GetIndex(31064)][StringResources.GetString(16791)].ToString()
                    : newDr[IntConstants.GetIndex(31060)][StringResources.GetString(23981)].ToString();
                PostReceiptRow(RowOffset, newDr[IntConstants.GetIndex(31068)], ItemValue);
                // The row's column that OnCheckBoxChanged reads into ReceiptDate is passed along
                // with the chosen currency value.
                SingletonHolder1042.Invoke(PrimaryDb, DisplayName, newDr[IntConstants.GetIndex(31072)][StringResources.GetString(8811)].ToString(), currencyValue);
                result = IntConstants.GetIndex(31076) != 0;
            }
            // With no matching row, result keeps its first value and nothing is posted.
            return result;
        }
    }
}
