/*
 * Shows the ship-to address for whatever entry is selected in itemCombo. When the combo text
 * equals a resource string, a ShipToAddress dialog opens for the current customer; if the user
 * confirms, line items are reloaded and the combo moves to the returned id. DisplayShipToAddress
 * then joins the selected row's non-empty address columns into addressTextBox. isPosted guards the
 * selection handler.
 */
using System;
using System.Data;
using System.Data.CData.QuickBooks;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.QBCustomer;
using Singletons;

namespace TelvoLio.QBDispose
{
    public partial class QBSalesInvoice : OfficeForm
    {
        private void ShipToComboSelectionChanged(object sender, EventArgs e)
        {
            // Setting SelectedValue or SelectedIndex below raises this handler again. isPosted is
            // assigned before and after the dialog, and while it is true, nested calls return
            // here.
            if (isPosted)
            {
                return;
            }

            // Select returns an empty array when no row has this Id, and indexing it below then
            // throws.
            DataRow[] customerRows = customerTable.Select("Id = '" + customerId + "'");
            if (itemCombo.Text == StringResources.GetString(47161))
            {
                isPosted = IntConstants.GetIndex(26504) != 0;
                using (ShipToAddress customerShipToAddress = new ShipToAddress(customerId, salesInvoiceTable))
                {
                    customerShipToAddress.customersName = Convert.ToString(customerRows[IntConstants.GetIndex(26508)][StringResources.GetString(58374)]);
                    // ShowDialog blocks until the dialog closes, so canceled and qbShipToId are
                    // read only after the user is done.
                    customerShipToAddress.ShowDialog();
                    if (!customerShipToAddress.canceled)
                    {
                        LoadLineItems();
                        itemCombo.SelectedValue = customerShipToAddress.qbShipToId;
                    }
                    else
                    {
                        // On cancel, the combo is reset to an index taken from IntConstants rather
                        // than a value from the dialog.
                        itemCombo.SelectedIndex = IntConstants.GetIndex(26512);
                    }
                }

                isPosted = IntConstants.GetIndex(26516) != 0;
            }

            // Reached after the dialog branch as well, so the text box matches the combo's final
            // SelectedValue.
            DisplayShipToAddress(Convert.ToString(itemCombo.SelectedValue));
        }

        private void DisplayShipToAddress(string selectedTabId)
        {
            // Convert.ToString turns a null SelectedValue into an empty string, so an empty
            // selection clears the box without querying the table.
            if (string.IsNullOrEmpty(selectedTabId))
            {
                addressTextBox.Text = string.Empty;
                return;
            }

            // Despite the parameter name, the value is matched against the Id column of
            // salesInvoiceTable.
            DataRow[] customerRows = salesInvoiceTable.Select("Id = '" + selectedTabId + "'");
            StringBuilder shippingAddress = new StringBuilder();
            // Each of the eight columns is appended only when its text is non-empty, so blank
            // parts add nothing. The first five share one format string and pass
            // Environment.NewLine as a second argument.
            if (!string.IsNullOrEmpty(Convert.ToString(customerRows[IntConstants.GetIndex(26520)][StringResources.GetString(59623)])))
            {
                shippingAddress.Append(string.Format(StringResources.GetString(59080),
                    Convert.ToString(customerRows[IntConstants.GetIndex(26524)][StringResources.GetString(59623)]),
                    Environment.NewLine));
            }

            if (!string.IsNullOrEmpty(Convert.ToString(customerRows[IntConstants.GetIndex(26528)][StringResources.GetString(59646)])))
            {
                shippingAddress.Append(string.Format(StringResources.GetString(59080),
                    Convert.ToString(customerRows[IntConstants.GetIndex(26532)][StringResources.GetString(59646)]),
                    Environment.NewLine));
            }

            if (!string.IsNullOrEmpty(Convert.ToString(customerRows[IntConstants.GetIndex(26536)][StringResources.GetString(59669)])))
            {
                shippingAddress.Append(string.Format(StringResources.GetString(59080),
                    Convert.ToString(customerRows[IntConstants.GetIndex(26540)][StringResources.GetString(59669)]),
                    Environment.NewLine));
            }

            if (!string.IsNullOrEmpty(Convert.ToString(customerRows[IntConstants.GetIndex(26544)][StringResources.GetString(59692)])))
            {
                shippingAddress.Append(string.Format(StringResources.GetString(59080),
                    Convert.ToString(customerRows[IntConstants.GetIndex(26548)][StringResources.GetString(59692)]),
                    Environment.NewLine));
            }

            if (!string.IsNullOrEmpty(Convert.ToString(customerRows[IntConstants.GetIndex(26552)][StringResources.GetString(59715)])))
            {
                shippingAddress.Append(string.Format(StringResources.GetString(59080),
                    Convert.ToString(customerRows[IntConstants.GetIndex(26556)][StringResources.GetString(59715)]),
                    Environment.NewLine));
            }

            // These two columns use their own format strings and get no NewLine argument.
            if (!string.IsNullOrEmpty(Convert.ToString(customerRows[IntConstants.GetIndex(26560)][StringResources.GetString(59738)])))
            {
                shippingAddress.Append(string.Format(StringResources.GetString(59093),
                    Convert.ToString(customerRows[IntConstants.GetIndex(26564)][StringResources.GetString(59738)])));
            }

            if (!string.IsNullOrEmpty(Convert.ToString(customerRows[IntConstants.GetIndex(26568)][StringResources.GetString(59759)])))
            {
                shippingAddress.Append(string.Format(StringResources.GetString(59104),
                    Convert.ToString(customerRows[IntConstants.GetIndex(26572)][StringResources.GetString(59759)])));
            }

            if (!string.IsNullOrEmpty(Convert.ToString(customerRows[IntConstants.GetIndex(26576)][StringResources.GetString(59782)])))
            {
                shippingAddress.Append(string.Format(StringResources.GetString(57689),
                    Convert.ToString(customerRows[IntConstants.GetIndex(26580)][StringResources.GetString(59782)]),
                    Environment.NewLine));
            }

            // The result is empty if every column was blank, and it replaces any earlier text.
            addressTextBox.Text = shippingAddress.ToString();
        }
    }
}
