/*
 * Builds and prints a disposition report from the vendor, date and text controls of this control.
 * PrintDispositions gets a one-row, fourteen-column string table from BuildDispositionTable. It
 * shows a customer-info form, copies seven of its text boxes into that table and hands both tables
 * to reportFactory.Print. LoadVendorData reselects the vendor combo box entry whose key matches
 * the one read before Holder050 runs on the box. OnSwitchChanged reruns LoadVendorData after a
 * SingletonHolder090 call whose last argument depends on activeSwitch.
 */
using App.Payments.Receipts;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    public partial class FFLDispose : UserControl
    {
        /// <summary>
        /// Fills the header table and prints it with reportTable, which is passed to Print
        /// unchanged.
        /// </summary>
        private void PrintDispositions(DataTable reportTable)
        {
            // When InstanceHolder1162.Get() returns false, nothing is built, shown or printed.
            if (InstanceHolder1162.Get())
            {
                DataTable dispositionTable = BuildDispositionTable();
                FFLtoFFLCustomerInfo customerInfo = SelfHolder042.Get();
                try
                {
                    // The form is shown before any text box is read, so the values copied below
                    // are whatever it holds once DialogPresenter returns.
                    DialogPresenter.Invoke(customerInfo);
                    // Each of these seven calls targets one of the columns that
                    // BuildDispositionTable filled with string.Empty. It replaces that placeholder
                    // with a customer-info text box value, in the row picked by a resolved index.
                    RowAdder.Invoke(RowIndexer.Invoke(TableRowsAccessor.Invoke(dispositionTable), ConstantResolver.ReadInt32(26856)), DefaultValues.GetString(26131), ControlValueReader.Invoke(customerInfo.textBoxXCustomerName));
                    RowAdder.Invoke(RowIndexer.Invoke(TableRowsAccessor.Invoke(dispositionTable), ConstantResolver.ReadInt32(26860)), DefaultValues.GetString(26173), ControlValueReader.Invoke(customerInfo.textBoxXCustomerPhone));
                    RowAdder.Invoke(RowIndexer.Invoke(TableRowsAccessor.Invoke(dispositionTable), ConstantResolver.ReadInt32(26864)), DefaultValues.GetString(26221), ControlValueReader.Invoke(customerInfo.textBoxXRef));
                    RowAdder.Invoke(RowIndexer.Invoke(TableRowsAccessor.Invoke(dispositionTable), ConstantResolver.ReadInt32(26868)), DefaultValues.GetString(26237), ControlValueReader.Invoke(customerInfo.textBoxXPrice));
                    RowAdder.Invoke(RowIndexer.Invoke(TableRowsAccessor.Invoke(dispositionTable), ConstantResolver.ReadInt32(26872)), DefaultValues.GetString(26281), ControlValueReader.Invoke(customerInfo.textBoxXShipping));
                    RowAdder.Invoke(RowIndexer.Invoke(TableRowsAccessor.Invoke(dispositionTable), ConstantResolver.ReadInt32(26876)), DefaultValues.GetString(26343), ControlValueReader.Invoke(customerInfo.textBoxXOther));
                    RowAdder.Invoke(RowIndexer.Invoke(TableRowsAccessor.Invoke(dispositionTable), ConstantResolver.ReadInt32(26880)), DefaultValues.GetString(26413), ControlValueReader.Invoke(customerInfo.textBoxXTotal));
                }
                finally
                {
                    // ConnectionCloser runs even when showing the form or copying throws, and the
                    // exception then leaves the method before Print is reached.
                    if (customerInfo != null)
                    {
                        ConnectionCloser.Invoke(customerInfo);
                    }
                }
                // Print gets the filled disposition table and currentId along with reportTable,
                // and its flag comes from a resolved constant compared with zero.
                reportFactory.Print(reportTable, dispositionTable, currentId, ConstantResolver.ReadInt32(26884) != 0);
            }
        }

        /// <summary>
        /// Creates the table's fourteen string columns, then adds one row. The first seven values
        /// come from the date filter, the selected vendor row and four text controls, and the last
        /// seven are empty placeholders.
        /// </summary>
        private DataTable BuildDispositionTable()
        {
            // The vendor row is looked up in the combo box's data table at the index
            // InstanceHolder02 reports for vendorComboBox.
            DataRow vendorRow = RowIndexer.Invoke(TableRowsAccessor.Invoke((DataTable)InstanceHolder0562.Invoke(vendorComboBox)), InstanceHolder02.Invoke(vendorComboBox));
            DataTable dispositionTable = InstanceHolder0843.Get();
            // The order here matters only for column position, because every value below is set by
            // column name.
            ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(dispositionTable), DefaultValues.GetString(25862), TypeResolver.Get(typeof(string).TypeHandle));
            ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(dispositionTable), DefaultValues.GetString(25796), TypeResolver.Get(typeof(string).TypeHandle));
            ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(dispositionTable), DefaultValues.GetString(26093), TypeResolver.Get(typeof(string).TypeHandle));
            ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(dispositionTable), DefaultValues.GetString(25965), TypeResolver.Get(typeof(string).TypeHandle));
            ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(dispositionTable), DefaultValues.GetString(26019), TypeResolver.Get(typeof(string).TypeHandle));
            ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(dispositionTable), DefaultValues.GetString(26034), TypeResolver.Get(typeof(string).TypeHandle));
            ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(dispositionTable), DefaultValues.GetString(26051), TypeResolver.Get(typeof(string).TypeHandle));
            ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(dispositionTable), DefaultValues.GetString(26131), TypeResolver.Get(typeof(string).TypeHandle));
            ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(dispositionTable), DefaultValues.GetString(26173), TypeResolver.Get(typeof(string).TypeHandle));
            ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(dispositionTable), DefaultValues.GetString(26221), TypeResolver.Get(typeof(string).TypeHandle));
            ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(dispositionTable), DefaultValues.GetString(26237), TypeResolver.Get(typeof(string).TypeHandle));
            ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(dispositionTable), DefaultValues.GetString(26281), TypeResolver.Get(typeof(string).TypeHandle));
            ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(dispositionTable), DefaultValues.GetString(26343), TypeResolver.Get(typeof(string).TypeHandle));
            ColumnFactory.Invoke(ColumnCollectionAccessor.Invoke(dispositionTable), DefaultValues.GetString(26413), TypeResolver.Get(typeof(string).TypeHandle));
            // The row is made from the table only after every column exists, and it stays detached
            // until it is appended at the end.
            DataRow newRow = InstanceHolder1093.Invoke(dispositionTable);
            DateTime filterDate = DateValueAccessor.Invoke(dateFilter);
            // The filter date is passed by reference together with a format string from
            // DefaultValues.
            RowAdder.Invoke(newRow, DefaultValues.GetString(25862), InstanceHolder1052.Get(ref filterDate, DefaultValues.GetString(76174)));
            RowAdder.Invoke(newRow, DefaultValues.GetString(25796), CellValueConverter.Invoke(RowValueGetter.Invoke(vendorRow, DefaultValues.GetString(3030))));
            RowAdder.Invoke(newRow, DefaultValues.GetString(26093), ControlValueReader.Invoke(codeValidator));
            RowAdder.Invoke(newRow, DefaultValues.GetString(25965), ControlValueReader.Invoke(TextAddress));
            RowAdder.Invoke(newRow, DefaultValues.GetString(26019), ControlValueReader.Invoke(TextTaxId));
            RowAdder.Invoke(newRow, DefaultValues.GetString(26034), ControlValueReader.Invoke(TextContact));
            RowAdder.Invoke(newRow, DefaultValues.GetString(26051), ControlValueReader.Invoke(TextReference));
            // These seven names match the columns PrintDispositions overwrites with customer-info
            // values after the form closes.
            RowAdder.Invoke(newRow, DefaultValues.GetString(26131), string.Empty);
            RowAdder.Invoke(newRow, DefaultValues.GetString(26173), string.Empty);
            RowAdder.Invoke(newRow, DefaultValues.GetString(26221), string.Empty);
            RowAdder.Invoke(newRow, DefaultValues.GetString(26237), string.Empty);
            RowAdder.Invoke(newRow, DefaultValues.GetString(26281), string.Empty);
            RowAdder.Invoke(newRow, DefaultValues.GetString(26343), string.Empty);
            RowAdder.Invoke(newRow, DefaultValues.GetString(26413), string.Empty);
            // Appending the row last means the returned table holds exactly one row.
            InstanceHolder0152.Invoke(TableRowsAccessor.Invoke(dispositionTable), newRow);
            return dispositionTable;
        }

        private void LoadVendorData()
        {
            string text = string.Empty;
            // The running index starts from a resolved constant and is stepped inside the loop, so
            // the value handed to Sentinel141 depends on both constants.
            int num = ConstantResolver.ReadInt32(26888);
            bool found = false;
            // The key is read only when the selected index differs from a resolved constant.
            // Otherwise text stays empty and the else branch clears the selection.
            if (InstanceHolder02.Invoke(vendorComboBox) != ConstantResolver.ReadInt32(26892))
            {
                // The key is read through ComboDataDT, while the search below walks the table
                // returned by InstanceHolder0562.
                text = CellValueConverter.Invoke(RowValueGetter.Invoke(RowIndexer.Invoke(TableRowsAccessor.Invoke(vendorComboBox.ComboDataDT), InstanceHolder02.Invoke(vendorComboBox)), DefaultValues.GetString(44353)));
            }
            // The key is captured before Holder050 runs on the combo box, so the search uses the
            // key of the earlier selection.
            Holder050.Invoke(vendorComboBox);
            if (!EmptyChecker.Get(text))
            {
                foreach (DataRow dataRow in TableRowsAccessor.Invoke((DataTable)InstanceHolder0562.Invoke(vendorComboBox)))
                {
                    // num advances once per row before the comparison, so it stops at the matching
                    // row. If no row matches, the selection is cleared instead.
                    num += ConstantResolver.ReadInt32(26896);
                    if (Holder117.Get(CellValueConverter.Invoke(RowValueGetter.Invoke(dataRow, DefaultValues.GetString(44353))), text))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    // As for an empty key below: the selection and the text are cleared and
                    // nothing is loaded.
                    Sentinel141.Invoke(vendorComboBox, ConstantResolver.ReadInt32(26900));
                    TextSetter.Invoke(vendorComboBox, string.Empty);
                    return;
                }
                // Only a matched key reaches this point, with num at the position of the matching
                // row.
                Sentinel141.Invoke(vendorComboBox, num);
                // LoadVendorStore runs only when the reselected combo box shows empty text.
                // NotesBox is acted on only if that call returns true.
                if (InstanceHolder0122.Get(ControlValueReader.Invoke(vendorComboBox), string.Empty))
                {
                    if (LoadVendorStore())
                    {
                        Holder131.Invoke(NotesBox);
                    }
                }
            }
            else
            {
                // The same reset is used when no key was read at all.
                Sentinel141.Invoke(vendorComboBox, ConstantResolver.ReadInt32(26900));
                TextSetter.Invoke(vendorComboBox, string.Empty);
            }
        }

        /// <summary>
        /// Brackets its work between two ResourceToken25 calls on vendorComboBox, each with a flag
        /// from a resolved constant. Between them it reloads vendor data for the current switch
        /// state.
        /// </summary>
        private void OnSwitchChanged(object sender, EventArgs e)
        {
            ResourceToken25.Invoke(vendorComboBox, ConstantResolver.ReadInt32(26904) != 0);
            if (Sentinel041.Invoke(activeSwitch))
            {
                // The last argument is the only thing that differs between the two branches. This
                // call runs before LoadVendorData, so the reload follows it.
                SingletonHolder090.Invoke(dbConnection, InvoiceOptions.Get(), DefaultValues.GetString(44087), DefaultValues.GetString(44122));
            }
            else
            {
                SingletonHolder090.Invoke(dbConnection, InvoiceOptions.Get(), DefaultValues.GetString(44087), DefaultValues.GetString(24945));
            }
            LoadVendorData();
            // After the reload, if the combo box value matches a fixed string, the selection is
            // reset to another resolved index and the text is cleared.
            if (Holder117.Get(CellValueConverter.Invoke(InstanceHolder0723.Invoke(vendorComboBox)), DefaultValues.GetString(31639)))
            {
                Sentinel141.Invoke(vendorComboBox, ConstantResolver.ReadInt32(26908));
                TextSetter.Invoke(vendorComboBox, string.Empty);
            }
            // Holder131 is called on vendorComboBox whichever path LoadVendorData took.
            Holder131.Invoke(vendorComboBox);
            ResourceToken25.Invoke(vendorComboBox, ConstantResolver.ReadInt32(26912) != 0);
        }

        /// <summary>
        /// Tries the sender as each of four control types in turn. A failed cast throws and is
        /// swallowed, and each later cast that succeeds overwrites FilterText, so the last matching
        /// type decides the value.
        /// </summary>
        private void ResolveSenderTag(object sender, EventArgs e)
        {
            try
            {
                FilterText = InstanceHolder0212.Invoke((SwitchButton)sender);
            }
            catch
            {
            }
            try
            {
                FilterText = InstanceHolder0212.Invoke((ButtonX)sender);
            }
            catch
            {
            }
            try
            {
                FilterText = InstanceHolder0212.Invoke((ComboBoxBase)sender);
            }
            catch
            {
            }
            try
            {
                FilterText = InstanceHolder0212.Invoke((TextBoxFFLValidator)sender);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refresh events rerun InitializeVendorState with no other work.
        /// </summary>
        private void OnRefreshRequested(object sender, EventArgs e)
        {
            InitializeVendorState();
        }
    }
}
