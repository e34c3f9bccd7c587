/*
 * Fills the customer combo from customerTable, selects the rows matched by a filter built from
 * CustomerName, and writes the first match's non-empty fields into notesBox, classCombo, the
 * balance label and the due-date combo. The balance comes from a second lookup: the row's class
 * value is matched in ProductTable, and one column of the result becomes TotalAmount.
 * OnCustomerNameChanged repeats that lookup whenever classCombo's selection changes, then calls
 * ComputeTotals. LoadCustomers detaches both selection handlers while it sets the controls and
 * reattaches them at the end, so its own changes don't fire them.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Singletons;

namespace TelvoLio.QBDispose
{
    public partial class QBSalesReceipt : DevComponents.DotNetBar.OfficeForm
    {
        private void LoadCustomers()
        {
            // Removing each handler here, before the matching += at the end, keeps repeated calls
            // from subscribing a handler more than once.
            classCombo.SelectedIndexChanged -= OnCustomerNameChanged;
            comboBoxExCustomer.SelectedIndexChanged -= OnCustomerSelected;
            if (IsSynced)
            {
                // Clearing DataSource first makes the combo rebind even when customerTable is the
                // object it already holds.
                comboBoxExCustomer.DataSource = null;
                comboBoxExCustomer.DataSource = customerTable;
                comboBoxExCustomer.DisplayMember = StringResources.GetString(56673);
                comboBoxExCustomer.ValueMember = StringResources.GetString(8811);
            }
            // With zero matches the whole block is skipped, leaving the combo text, notes and
            // labels as they were.
            DataRow[] rows = customerTable.Select(string.Format(StringResources.GetString(58353), EscapeFilterValue(CustomerName)));
            if (rows.Length != 0)
            {
                comboBoxExCustomer.Text = CustomerName;
                StringBuilder builder = new StringBuilder();
                // DBNull.ToString() yields an empty string, so null cells are skipped as well as
                // empty ones; each field that is present is appended through a format string, in
                // this fixed order.
                if (!string.IsNullOrEmpty(rows[IntConstants.GetIndex(30816)][StringResources.GetString(58374)].ToString()))
                    builder.Append(string.Format(StringResources.GetString(59080), rows[IntConstants.GetIndex(30820)][StringResources.GetString(58374)].ToString(), InstanceHolder0583.Get()));
                if (!string.IsNullOrEmpty(rows[IntConstants.GetIndex(30824)][StringResources.GetString(58399)].ToString()))
                    builder.Append(string.Format(StringResources.GetString(59080), rows[IntConstants.GetIndex(30828)][StringResources.GetString(58399)].ToString(), InstanceHolder0583.Get()));
                if (!string.IsNullOrEmpty(rows[IntConstants.GetIndex(30832)][StringResources.GetString(58424)].ToString()))
                    builder.Append(string.Format(StringResources.GetString(59080), rows[IntConstants.GetIndex(30836)][StringResources.GetString(58424)].ToString(), InstanceHolder0583.Get()));
                if (!string.IsNullOrEmpty(rows[IntConstants.GetIndex(30840)][StringResources.GetString(58449)].ToString()))
                    builder.Append(string.Format(StringResources.GetString(59080), rows[IntConstants.GetIndex(30844)][StringResources.GetString(58449)].ToString(), InstanceHolder0583.Get()));
                if (!string.IsNullOrEmpty(rows[IntConstants.GetIndex(30848)][StringResources.GetString(58474)].ToString()))
                    builder.Append(string.Format(StringResources.GetString(59080), rows[IntConstants.GetIndex(30852)][StringResources.GetString(58474)].ToString(), InstanceHolder0583.Get()));
                if (!string.IsNullOrEmpty(rows[IntConstants.GetIndex(30856)][StringResources.GetString(58499)].ToString()))
                    builder.Append(string.Format(StringResources.GetString(59093), rows[IntConstants.GetIndex(30860)][StringResources.GetString(58499)].ToString()));
                if (!string.IsNullOrEmpty(rows[IntConstants.GetIndex(30864)][StringResources.GetString(58522)].ToString()))
                    builder.Append(string.Format(StringResources.GetString(59104), rows[IntConstants.GetIndex(30868)][StringResources.GetString(58522)].ToString()));
                if (!string.IsNullOrEmpty(rows[IntConstants.GetIndex(30872)][StringResources.GetString(58547)].ToString()))
                    builder.Append(string.Format(StringResources.GetString(57689), rows[IntConstants.GetIndex(30876)][StringResources.GetString(58547)].ToString(), InstanceHolder0583.Get()));
                notesBox.Text = builder.ToString();
                try
                {
                    classCombo.Text = rows[IntConstants.GetIndex(30880)][StringResources.GetString(59113)].ToString();
                    DataRow[] invRows = ProductTable.Select(string.Format(StringResources.GetString(58353), EscapeFilterValue(rows[IntConstants.GetIndex(30884)][StringResources.GetString(59113)].ToString())));
                    TotalAmount = Convert.ToDouble(invRows[IntConstants.GetIndex(30888)][StringResources.GetString(59132)]);
                    balanceLabel.Text = string.Format(StringResources.GetString(59147), TotalAmount);
                    dueDateCombo.Text = rows[IntConstants.GetIndex(30892)][StringResources.GetString(59160)].ToString();
                    SingletonHolder087.Create(string.Format(StringResources.GetString(63619), rows[IntConstants.GetIndex(30896)][StringResources.GetString(59160)].ToString()));
                }
                catch
                {
                    // The handlers are still detached here, so this reset does not run
                    // OnCustomerNameChanged.
                    classCombo.SelectedIndex = IntConstants.GetIndex(30900);
                }
            }
            classCombo.SelectedIndexChanged += OnCustomerNameChanged;
            comboBoxExCustomer.SelectedIndexChanged += OnCustomerSelected;
        }
        /// <summary>
        /// Unlike the guarded lookup in LoadCustomers, nothing here catches a classCombo.Text with
        /// no ProductTable match; indexing the empty result throws out of the handler.
        /// </summary>
        private void OnCustomerNameChanged(object sender, EventArgs e)
        {
            DataRow[] invRows = ProductTable.Select(string.Format(StringResources.GetString(58353), EscapeFilterValue(classCombo.Text)));
            TotalAmount = Convert.ToDouble(invRows[IntConstants.GetIndex(30904)][StringResources.GetString(59132)]);
            balanceLabel.Text = string.Format(StringResources.GetString(59147), TotalAmount);
            ComputeTotals();
        }
        /// <summary>
        /// Doubles each single quote, which is how a DataColumn expression escapes a quote inside a
        /// string literal: it's becomes it''s. A null value is returned unchanged.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
