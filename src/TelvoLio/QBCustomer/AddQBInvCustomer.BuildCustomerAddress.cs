/*
 * Turns the customer form's text boxes into a customer data row and, when a ship-to address is
 * entered, a second ship-to row plus a formatted string built from it, then saves. OnFormLoad3
 * splits the address boxes into lines, parses city, state and zip, fills customerRow and calls
 * BuildCustomerAddress. That call replaces the shared customerRow2, so fields written to it by the
 * caller must come after it. The key handlers cap the address box length: one swallows a given key
 * and counts alerts, the other reverts an over-long edit.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.QBCustomer
{
    public partial class AddQBInvCustomer : OfficeForm
    {
        /// <summary>
        /// Fills a fresh ship-to row from arrADD and returns a string assembled in step with it;
        /// the caller stores that string in the main row.
        /// </summary>
        private string BuildCustomerAddress(string[] arrADD, string ADDtype = "Ship To 1")
        {
            // NewRow makes a detached row with shipToTable's columns, and each call overwrites the
            // customerRow2 field, dropping any earlier ship-to row held there.
            customerRow2 = shipToTable.NewRow();

            // The returned string starts with a template filled with InstanceHolder0583.Get() and
            // ADDtype, and every later step appends to it.
            string strjson = InstanceHolder0112.Format(StringResources.GetString(69574), InstanceHolder0583.Get(), ADDtype);
            customerRow2[StringResources.GetString(59395)] = ADDtype;
            // This parses the lines in arrADD, so the city, state and zip written to the
            // ship-to row come from the address passed in.
            AddressParseResult newAddress = AddressParser.Default.ParseAddress(string.Join("\n", arrADD).Replace(StringResources.GetString(17108), StringResources.GetString(17111)).Replace(StringResources.GetString(1602), StringResources.GetString(1196)));

            // Short inputs skip the numbered lines entirely and only get the parsed city, state
            // and zip.
            if (arrADD.Length > IntConstants.GetIndex(38028))
            {
                // x numbers the columns separately from i, so column names follow their own count
                // even if i starts past zero or steps by more than one.
                int x = IntConstants.GetIndex(38032);
                // The upper bound stops a constant count short of the array end, so trailing lines
                // are not copied as numbered lines.
                for (int i = IntConstants.GetIndex(38036); i < arrADD.Length - IntConstants.GetIndex(38048); i = i + IntConstants.GetIndex(38044))
                {
                    strjson = strjson + string.Format(StringResources.GetString(66849), x, arrADD[i], InstanceHolder0583.Get());
                    // Each copied line goes into both the string and a row column named from a
                    // template and x, keeping the two outputs in step.
                    customerRow2[InstanceHolder0082.Create(StringResources.GetString(66924), x)] = arrADD[i];
                    x = x + IntConstants.GetIndex(38040);
                }
            }
            // When parsing returns null, city, state and zip become empty strings in both the
            // string and the row rather than failing.
            strjson = strjson + string.Format(StringResources.GetString(66951), new object[]
            {
                InstanceHolder0583.Get(),
                newAddress != null ? newAddress.City : string.Empty,
                newAddress != null ? newAddress.State : string.Empty,
                newAddress != null ? newAddress.Zip : string.Empty,
                IntConstants.GetIndex(38076)
            });
            strjson = strjson + InstanceHolder0082.Create(StringResources.GetString(67265), InstanceHolder0583.Get());

            customerRow2[StringResources.GetString(59738)] = newAddress != null ? newAddress.City : string.Empty;
            customerRow2[StringResources.GetString(59759)] = newAddress != null ? newAddress.State : string.Empty;
            customerRow2[StringResources.GetString(59782)] = newAddress != null ? newAddress.Zip : string.Empty;
            // The flag is a bool taken from a constant compared with zero.
            customerRow2[StringResources.GetString(67340)] = IntConstants.GetIndex(38080) != 0;
            return strjson;
        }

        private void OnCustomerNameKeyDown(object sender, KeyEventArgs e)
        {
            customerName = qbTextBoxCustomerName.Text;
        }

        /// <summary>
        /// Handles one key code only when the box already holds at least a set length; e.Handled
        /// then decides whether the key reaches the text.
        /// </summary>
        private void OnAddressKeyPress(object sender, KeyPressEventArgs e)
        {
            RichTextBoxEx item = sender as RichTextBoxEx;
            if (item.Text.Length >= IntConstants.GetIndex(38084))
                if (e.KeyChar == IntConstants.GetIndex(38088))
                {
                    e.Handled = IntConstants.GetIndex(38092) != 0;

                    // Only longer text raises the red alert, and alertCounter grows each time, so
                    // repeated presses pass a rising count to Bulb_Tip.Show.
                    if (item.Text.Length > IntConstants.GetIndex(38096))
                    {
                        alertCounter += IntConstants.GetIndex(38100);

                        Bulb_Tip.Show(StringResources.GetString(66448), alertCounter, IntConstants.GetIndex(38104), IntConstants.GetIndex(38108), eDesktopAlertColor.Red, eAlertPosition.BottomRight);
                    }
                }
        }

        /// <summary>
        /// Catches over-long text from any source, such as pasting, which the key-press check does
        /// not see.
        /// </summary>
        private void OnAddressTextChanged(object sender, EventArgs e)
        {
            RichTextBoxEx item = sender as RichTextBoxEx;
            if (item.Text.Length > IntConstants.GetIndex(38120))
            {
                // Undo reverts the change that crossed the limit; ClearUndo then empties the
                // buffer so no undo history remains from that edit.
                item.Undo();
                item.ClearUndo();
                Bulb_Tip.Show(StringResources.GetString(66448), alertCounter, IntConstants.GetIndex(38124), IntConstants.GetIndex(38128), eDesktopAlertColor.Yellow, eAlertPosition.BottomRight);
            }
        }

        private void OnFormLoad3(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Set before parsing, so the status label and wait cursor change before the save work
            // starts.
            statusLabel.Visible = IntConstants.GetIndex(38140) != 0;

            string[] arrADD = richTextBoxExAddress.Text.Split(new char[] { (char)IntConstants.GetIndex(38152) });
            string[] arrShipTo = addressBox.Text.Split(new char[] { (char)IntConstants.GetIndex(38164) });

            AddressParseResult newAddress = AddressParser.Default.ParseAddress(richTextBoxExAddress.Text.Replace(StringResources.GetString(17108), StringResources.GetString(17111)).Replace(StringResources.GetString(1602), StringResources.GetString(1196)));

            newqbCustomer = IntConstants.GetIndex(38168) != 0;

            // The column is added before NewRow so the row made next can be written to it.
            qbCustomersDT.AddCol(StringResources.GetString(66511));
            customerRow = qbCustomersDT.NewRow();
            customerName = qbTextBoxCustomerName.Text;

            customerRow[StringResources.GetString(16791)] = customerName;
            customerRow[StringResources.GetString(17114)] = infoTextBox1.Text;
            customerRow[StringResources.GetString(17135)] = companyTextBox.Text;
            customerRow[StringResources.GetString(17154)] = phoneTextBox.Text;
            customerRow[StringResources.GetString(17181)] = contactTextBox.Text;
            customerRow[StringResources.GetString(17213)] = infoTextBox2.Text;
            customerRow[StringResources.GetString(17198)] = customerNameTextBox.Text;
            customerRow[StringResources.GetString(17289)] = infoTextBox3.Text;
            customerRow[StringResources.GetString(17307)] = infoTextBox4.Text;
            customerRow[StringResources.GetString(17300)] = infoTextBox5.Text;
            customerRow[StringResources.GetString(17336)] = infoTextBox6.Text;
            customerRow[StringResources.GetString(17347)] = infoTextBox7.Text;
            customerRow[StringResources.GetString(66546)] = infoTextBox8.Text;

            // Main address lines, city, state and zip are written only when the checked line is
            // not empty; otherwise those columns stay unset.
            if (!SlotHolder013.IsEmpty(arrADD[IntConstants.GetIndex(38172)]))
            {
                int x = IntConstants.GetIndex(38176);
                for (int i = IntConstants.GetIndex(38180); i < arrADD.Length - IntConstants.GetIndex(38196); i += IntConstants.GetIndex(38192))
                {
                    // Caps how many numbered address columns get filled: later lines are passed
                    // over while the loop runs on.
                    if (i <= IntConstants.GetIndex(38184))
                    {
                        customerRow[InstanceHolder0082.Create(StringResources.GetString(66589), x)] = arrADD[i];
                        x = x + IntConstants.GetIndex(38188);
                    }
                }
                customerRow[StringResources.GetString(58499)] = newAddress != null ? newAddress.City : string.Empty;
                customerRow[StringResources.GetString(58522)] = newAddress != null ? newAddress.State : string.Empty;
                customerRow[StringResources.GetString(58547)] = newAddress != null ? newAddress.Zip : string.Empty;
            }

            // With too few ship-to lines, no ship-to row is built and hasShipToAddress keeps its
            // current value.
            if (arrShipTo.Length > IntConstants.GetIndex(38200))
            {
                customerRow[StringResources.GetString(66618)] = BuildCustomerAddress(arrShipTo, StringResources.GetString(66830));
                // The ship-to row gets the name read from the name box at load, which is the same
                // value used for the main row.
                customerRow2[StringResources.GetString(16791)] = customerName;
                hasShipToAddress = IntConstants.GetIndex(38204) != 0;
            }
            customerRow[StringResources.GetString(66653)] = infoTextBox9.Text;
            customerRow[StringResources.GetString(58618)] = selectedPaymentTerms;
            customerRow[StringResources.GetString(59160)] = selectedTaxCode;
            customerRow[StringResources.GetString(59113)] = selectedTaxItem;
            customerRow[StringResources.GetString(17717)] = IntConstants.GetIndex(38208) != 0;

            // Saving comes after every column of customerRow (and customerRow2 when built) is set,
            // and the alerts follow the save.
            SaveCustomer();
            ShowSaveAlerts();
        }
    }
}
