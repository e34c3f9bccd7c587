/*
 * Loads the receipt form's lookup tables and works out which customer a sales receipt belongs to.
 * LoadTables fills every table field from SecondaryDb and adds a computed display column to
 * customerTable, so it must run before ResolveCustomer or TryMatchCustomer, which read
 * customerTable. ResolveCustomer first reads a stored value for SaleNote from PrimaryDb. If none
 * is found, it tries TryMatchCustomer and then falls back to the AddQBCustomer dialog. Every path
 * that settles on a customer sets CustomerName and then either calls LoadCustomers or closes the
 * form. OnCustomerSelected lets a combo-box choice replace CustomerName later.
 */
using DevComponents.DotNetBar;
using TelvoLio;
using Singletons;
using System;
using System.Data;

namespace TelvoLio.QBDispose
{
    public partial class QBSalesReceipt : OfficeForm
    {
        private void LoadTables()
        {
            ArchiveTable = Q.executeStatement(SecondaryDb, StringResources.GetString(62338), IntConstants.GetIndex(30648), IntConstants.GetIndex(30652), "", "", "", IntConstants.GetIndex(30656) != 0);
            customerTable = Q.executeStatement(SecondaryDb, StringResources.GetString(62478), IntConstants.GetIndex(30660), IntConstants.GetIndex(30664), "", "", "", IntConstants.GetIndex(30668) != 0);
            // The added string column is filled for every row in the loop below, so each row holds
            // three existing fields combined through one stored format string.
            customerTable.Columns.Add(StringResources.GetString(56673), typeof(string));
            foreach (DataRow dr in customerTable.Rows)
            {
                dr[StringResources.GetString(56673)] = string.Format(StringResources.GetString(56696), dr[StringResources.GetString(17181)].ToString(), dr[StringResources.GetString(17135)].ToString(), dr[StringResources.GetString(17154)].ToString());
            }
            Q.dtTable(customerTable);
            StateTable = Q.executeStatement(SecondaryDb, StringResources.GetString(62658), IntConstants.GetIndex(30672), IntConstants.GetIndex(30676), "", "", "", IntConstants.GetIndex(30680) != 0);
            // Unlike the other queries, this call passes two extra string arguments.
            ContactTable = Q.executeStatement(SecondaryDb, StringResources.GetString(62814), IntConstants.GetIndex(30684), IntConstants.GetIndex(30688), StringResources.GetString(24676), StringResources.GetString(24701), "", IntConstants.GetIndex(30692) != 0);
            ProductTable = Q.executeStatement(SecondaryDb, StringResources.GetString(63058), IntConstants.GetIndex(30696), IntConstants.GetIndex(30700), "", "", "", IntConstants.GetIndex(30704) != 0);
            SpareTable = Q.executeStatement(SecondaryDb, StringResources.GetString(54231), IntConstants.GetIndex(30708), IntConstants.GetIndex(30712), "", "", "", IntConstants.GetIndex(30716) != 0);
            // The query text for LineItemTable is formatted with a value from SingletonHolder31,
            // so these line items depend on that value at load time.
            LineItemTable = Q.executeStatement(SecondaryDb, string.Format(StringResources.GetString(63208), SingletonHolder31.c2c7548fd596d730833f05cbe6abc3180()), IntConstants.GetIndex(30720), IntConstants.GetIndex(30724), "", "", "", IntConstants.GetIndex(30728) != 0);
            ReceiptTable = Q.executeStatement(SecondaryDb, StringResources.GetString(63331), IntConstants.GetIndex(30732), IntConstants.GetIndex(30736), "", "", "", IntConstants.GetIndex(30740) != 0);
            HistoryTable = Q.executeStatement(SecondaryDb, StringResources.GetString(63481), IntConstants.GetIndex(30744), IntConstants.GetIndex(30748), "", "", "", IntConstants.GetIndex(30752) != 0);
        }

        private void OnCustomerSelected(object sender, EventArgs e)
        {
            // A null selection, for example after the combo box is cleared, leaves CustomerName
            // unchanged and skips the reload.
            if (comboBoxExCustomer.SelectedItem == null)
            {
                return;
            }
            // The name is taken from SelectedValue, not from the displayed item.
            CustomerName = Convert.ToString(comboBoxExCustomer.SelectedValue);
            LoadCustomers();
        }

        private void ResolveCustomer()
        {
            CustomerName = Q.getPairValue(PrimaryDb, SaleNote);
            if (!Q.zeroLenString(CustomerName))
            {
                // A match with this stored string sets genSaleReceipt and closes the form without
                // loading customers.
                if (Q.sEqual(CustomerName, StringResources.GetString(16767)))
                {
                    genSaleReceipt = IntConstants.GetIndex(30756) != 0;
                    Q.close(this);
                    return;
                }
                genSaleReceipt = IntConstants.GetIndex(30760) != 0;
                LoadCustomers();
            }
            else
            {
                // The automatic match is tried first, and the dialog opens only when it finds no
                // row.
                if (TryMatchCustomer())
                {
                    genSaleReceipt = IntConstants.GetIndex(30764) != 0;
                    LoadCustomers();
                    return;
                }
                // The dialog gets the customer table, the Customer value, ReceiptText and the
                // receipt and product tables. The finally block disposes it even if showDialog
                // throws.
                QBCustomer.AddQBCustomer qBCustomer = new QBCustomer.AddQBCustomer(customerTable, Customer, ReceiptText, ReceiptTable, ProductTable);
                try
                {
                    Q.showDialog(qBCustomer);
                    CustomerName = qBCustomer.qbCustomerID;
                    IsSynced = qBCustomer.qbCustomerAdded;
                    // When newqbCustomer is true, neither branch runs, so only CustomerName and
                    // IsSynced change and genSaleReceipt keeps its earlier value.
                    if (!qBCustomer.newqbCustomer)
                    {
                        if (Q.sEqual(CustomerName, StringResources.GetString(16767)))
                        {
                            genSaleReceipt = IntConstants.GetIndex(30768) != 0;
                            Q.close(this);
                        }
                        else
                        {
                            genSaleReceipt = IntConstants.GetIndex(30772) != 0;
                            LoadCustomers();
                        }
                    }
                }
                finally
                {
                    if (qBCustomer != null)
                    {
                        qBCustomer.Dispose();
                    }
                }
            }
        }

        private bool TryMatchCustomer()
        {
            // result keeps this starting value unless Select returns at least one row.
            bool result = IntConstants.GetIndex(30776) != 0;
            SlotHolder114.Invoke(customerTable, IntConstants.GetIndex(30780) != 0);
            string sPairValue = SlotHolder024.Invoke(Customer);
            char[] array = new char[IntConstants.GetIndex(30784)];
            array[IntConstants.GetIndex(30788)] = (char)IntConstants.GetIndex(30792);
            // The Customer-derived value is split on the character set up just above, and two of
            // the resulting pieces are used in the filter below.
            string[] array2 = sPairValue.Split(array);
            // The filter combines a substring replacement applied to ReceiptText with a second
            // clause built from the two split pieces.
            DataRow[] array3 = customerTable.Select(string.Format(StringResources.GetString(58983), Q.sReplace(ReceiptText, StringResources.GetString(26190), StringResources.GetString(26193)), string.Format(StringResources.GetString(58951), array2[IntConstants.GetIndex(30796)], array2[IntConstants.GetIndex(30800)])));
            if (array3.Length != 0)
            {
                CustomerName = array3[IntConstants.GetIndex(30804)][StringResources.GetString(8811)].ToString();
                // The matched row's other field, the chosen CustomerName and SaleNote are passed
                // with PrimaryDb, so the match is stored along with setting the field.
                SingletonHolder073.Invoke(PrimaryDb, array3[IntConstants.GetIndex(30808)][StringResources.GetString(58966)].ToString(), CustomerName, SaleNote);
                result = IntConstants.GetIndex(30812) != 0;
            }
            return result;
        }
    }
}
