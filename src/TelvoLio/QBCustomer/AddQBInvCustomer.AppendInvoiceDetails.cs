/*
 * Builds an address block for the customer form from invoiceTable and links the customer chosen in
 * comboCustomer to a ship-to row. AppendInvoiceDetails reads several columns of one invoice row
 * and appends each non-empty value to a single builder, turning some into numbers and formatting
 * them. It then puts the text into addressBox as RTF and copies it into addressBackup.
 * LookUpCustomer stores the combo selection in qbCustomerID, filters shipToTable by it, and sets
 * qbShipToAddressID from the first filtered row whose numeric column equals the invoice row's.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;
namespace TelvoLio.QBCustomer
{
    public partial class AddQBInvCustomer : OfficeForm
    {
        private void AppendInvoiceDetails()
        {
            // The whole block runs only when the invoice table's row count is above the threshold
            // constant; otherwise addressBox and addressBackup keep their previous values.
            if (InstanceHolder0183.GetCount(InstanceHolder113.GetRows(this.invoiceTable)) > IntConstants.GetIndex(37892))
            {
                // One builder collects every piece, so the order of the blocks below fixes the
                // order of the lines in the address.
                var stringBuilder = SlotHolder008.Create();
                // Each block reads its column twice, once to test it and once to use it, and each
                // read takes its row index from its own constant rather than a shared variable.
                if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(this.invoiceTable), IntConstants.GetIndex(37896)), StringResources.GetString(57664)))))
                {
                    string text = SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(this.invoiceTable), IntConstants.GetIndex(37900)), StringResources.GetString(57664)));
                    InstanceHolder0492.Append(stringBuilder, InstanceHolder0112.Format(StringResources.GetString(59080), text, StringResources.GetString(1602)));
                }
                if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(this.invoiceTable), IntConstants.GetIndex(37904)), StringResources.GetString(58795)))))
                {
                    // The cell text is turned into a number first, so the appended value is laid
                    // out by the format from CurrencyFormatter rather than copied as raw text.
                    var phone = SingletonHolder39.ToNumber(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(this.invoiceTable), IntConstants.GetIndex(37908)), StringResources.GetString(58795))));
                    InstanceHolder0492.Append(stringBuilder, InstanceHolder0112.Format(StringResources.GetString(59080), InstanceHolder1062.FormatNumber(InstanceHolder053.GetFormat(CurrencyFormatter.Create()), phone), StringResources.GetString(1602)));
                }
                if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(this.invoiceTable), IntConstants.GetIndex(37912)), StringResources.GetString(59194)))))
                {
                    var fax = SingletonHolder39.ToNumber(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(this.invoiceTable), IntConstants.GetIndex(37916)), StringResources.GetString(59194))));
                    // This block and the next build their piece through InstanceHolder0082.Create
                    // with their own resource string instead of the three-part format used above.
                    InstanceHolder0492.Append(stringBuilder, InstanceHolder0082.Create(StringResources.GetString(59093), InstanceHolder1062.FormatNumber(InstanceHolder053.GetFormat(CurrencyFormatter.Create()), fax)));
                }
                if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(this.invoiceTable), IntConstants.GetIndex(37920)), StringResources.GetString(59209)))))
                {
                    InstanceHolder0492.Append(stringBuilder, InstanceHolder0082.Create(StringResources.GetString(59104), SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(this.invoiceTable), IntConstants.GetIndex(37924)), StringResources.GetString(59209)))));
                }
                if (!SlotHolder013.IsEmpty(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(this.invoiceTable), IntConstants.GetIndex(37928)), StringResources.GetString(59226)))))
                {
                    // At or below the first length limit the value is appended unchanged. Above
                    // it, a value shorter than the second limit is cut to a fixed substring. A
                    // longer value is split and reformatted unless its leading substring matches a
                    // resource pattern, in which case it is kept whole.
                    if (InstanceHolder111.GetLength(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(this.invoiceTable), IntConstants.GetIndex(37932)), StringResources.GetString(59226)))) > IntConstants.GetIndex(37936))
                    {
                        string text2 = string.Empty;
                        if (InstanceHolder111.GetLength(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(this.invoiceTable), IntConstants.GetIndex(37940)), StringResources.GetString(59226)))) < IntConstants.GetIndex(37944))
                        {
                            text2 = SingletonHolder057.Substring(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(this.invoiceTable), IntConstants.GetIndex(37948)), StringResources.GetString(59226))), IntConstants.GetIndex(37952), IntConstants.GetIndex(37956));
                        }
                        else if (!SingletonHolder54.Matches(SingletonHolder057.Substring(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(this.invoiceTable), IntConstants.GetIndex(37960)), StringResources.GetString(59226))), IntConstants.GetIndex(37964), IntConstants.GetIndex(37968)), StringResources.GetString(17111)))
                        {
                            // head is a fixed-length substring and tail is the rest from a
                            // constant offset; both come from the same cell and are joined through
                            // format resource 54653.
                            string head = SingletonHolder057.Substring(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(this.invoiceTable), IntConstants.GetIndex(37972)), StringResources.GetString(59226))), IntConstants.GetIndex(37976), IntConstants.GetIndex(37980));
                            string tail = SlotHolder045.SubstringFrom(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(this.invoiceTable), IntConstants.GetIndex(37984)), StringResources.GetString(59226))), IntConstants.GetIndex(37988));
                            text2 = InstanceHolder0112.Format(StringResources.GetString(54653), head, tail);
                        }
                        else
                        {
                            text2 = SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(this.invoiceTable), IntConstants.GetIndex(37992)), StringResources.GetString(59226)));
                        }
                        InstanceHolder0492.Append(stringBuilder, text2);
                    }
                    else
                    {
                        InstanceHolder0492.Append(stringBuilder, SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(this.invoiceTable), IntConstants.GetIndex(37996)), StringResources.GetString(59226))));
                    }
                }
                // The same composed text goes to addressBox as RTF and into addressBackup, so the
                // two match right after this call.
                InstanceHolder0543.SetRtf(this.addressBox, SlotHolder122.ToText(stringBuilder));
                this.addressBackup = SlotHolder122.ToText(stringBuilder);
            }
        }
        private string LookUpCustomer()
        {
            // qbCustomerID is set before any lookup, so it changes even when no ship-to row
            // matches.
            this.qbCustomerID = SlotHolder122.ToText(SlotHolder111.GetSelectedValue(this.comboCustomer));
            // The filter expression joins a resource string with the raw ID, and only the
            // shipToTable rows it accepts are scanned below.
            System.Data.DataRow[] array = InstanceHolder0522.Select2(this.shipToTable, InstanceHolder0082.Create(StringResources.GetString(69534), this.qbCustomerID));
            string result;
            int num;
            // With no rows the result is a fixed resource string and the loop never runs, so
            // qbShipToAddressID keeps its previous value.
            if (array.Length == 0)
            {
                result = StringResources.GetString(69571);
            }
            else
            {
                // Otherwise the result is the row count shifted by a constant and turned into
                // text. num is then reused as the loop counter, and the loop reassigns it, so
                // whatever the ref call leaves in it has no effect.
                num = array.Length + IntConstants.GetIndex(38000);
                result = InstanceHolder0172.ToText(ref num);
            }
            for (num = IntConstants.GetIndex(38004); num < array.Length; num += IntConstants.GetIndex(38012))
            {
                System.Data.DataRow dataRow = array[num];
                var shipToCustomer = SingletonHolder39.ToNumber(SlotHolder122.ToText(SingletonHolder100.GetValue(dataRow, StringResources.GetString(59623))));
                // Both cells go through ToNumber before AreEqual compares them. The invoice side
                // reads column 57664, the same column that opens the address block.
                var invoiceCustomer = SingletonHolder39.ToNumber(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(this.invoiceTable), IntConstants.GetIndex(38008)), StringResources.GetString(57664))));
                if (SingletonHolder005.AreEqual(shipToCustomer, invoiceCustomer))
                {
                    // The first matching row wins: its column is stored in qbShipToAddressID and
                    // the break ends the scan.
                    this.qbShipToAddressID = SlotHolder122.ToText(SingletonHolder100.GetValue(dataRow, StringResources.GetString(8811)));
                    break;
                }
            }
            // The returned text depends only on how many rows passed the filter, not on whether a
            // ship-to row was matched.
            return result;
        }
    }
}
