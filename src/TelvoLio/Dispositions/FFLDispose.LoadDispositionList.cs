/*
 * Filters key presses for this control, loads a lookup table from dbConnection into ComboStatus,
 * and saves a record built from the selected vendor row and several text controls.
 * LoadDispositionList fills the shared lookupTable field, and SaveDisposition writes its result to
 * currentId.
 */
using System.Data;
using System.Windows.Forms;
using App.Payments.Receipts;
using TelvoLio.Controls;
using TelvoLio.Utility;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Dispositions
{
    public partial class FFLDispose : UserControl
    {
        void HandleKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only characters inside an inclusive range bounded by two stored constants are
            // changed; any other key passes through unaltered.
            if (Holder086.Invoke(e) >= ConstantResolver.ReadInt32(24800))
            {
                if (Holder086.Invoke(e) <= ConstantResolver.ReadInt32(24804))
                {
                    KeyPressEventArgs args = e;
                    char _char = Holder086.Invoke(e);
                    // The character is passed by ref through a chain of calls, and the final
                    // result is written back into the same event args.
                    BirchLedger.Invoke(args, Sentinel138.Call(SingletonHolder055.Invoke(InstanceHolder1392.Call(ref _char, InstanceHolder1333.Call()))));
                }
            }
        }

        void LoadDispositionList()
        {
            // The query result is kept in lookupTable before it is bound, so ComboStatus always
            // receives the freshly loaded table.
            lookupTable = QueryExecutor.Invoke(dbConnection, DefaultValues.Resolve(68567), ConstantResolver.ReadInt32(24808), ConstantResolver.ReadInt32(24812), "", "", "", ConstantResolver.ReadInt32(24816) != 0);
            Holder001.Invoke(ComboStatus, lookupTable);
            InstanceHolder1114.Invoke(ComboStatus, DefaultValues.Resolve(68835));
            Sentinel141.Invoke(ComboStatus, ConstantResolver.ReadInt32(24820));
        }

        void SaveDisposition()
        {
            // The cast assumes vendorComboBox's data source is a DataTable and throws
            // InvalidCastException otherwise. The row is picked by an index read from the combo,
            // so that index must be valid.
            DataRow myDataRow = RowIndexer.Invoke(TableRowsAccessor.Invoke((DataTable)InstanceHolder0562.Invoke(vendorComboBox)), InstanceHolder02.Invoke(vendorComboBox));
            // The last argument is one of two constants, chosen by what TextReference holds.
            currentId = Holder023.Invoke(dbConnection,
                CellValueConverter.Invoke(RowValueGetter.Invoke(myDataRow, DefaultValues.Resolve(3030))),
                ControlValueReader.Invoke(codeValidator),
                CellValueConverter.Invoke(RowValueGetter.Invoke(myDataRow, DefaultValues.Resolve(2289))),
                ControlValueReader.Invoke(TextAddress),
                ControlValueReader.Invoke(TextTaxId),
                DefaultValues.Resolve(68846),
                ControlValueReader.Invoke(TextContact),
                ConditionalSelector.Invoke(ControlValueReader.Invoke(TextReference), ConstantResolver.ReadInt32(24824), ConstantResolver.ReadInt32(24828)));
        }
    }
}
