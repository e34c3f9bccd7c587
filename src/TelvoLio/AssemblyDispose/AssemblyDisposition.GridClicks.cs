/*
 * Handles two kinds of input on the disposal grid. A cell click that passes a configured check
 * finds the matching firearm row and keeps its position in selectedRowIndex. It then passes a
 * field of that row to auditLog.Delete, updates the row, copies its fields into the edit controls,
 * and changes buttonAddFirearm and DisposalStatus. A mouse press with a configured button
 * hit-tests the grid at the pointer and sets deleteMenuItem's state depending on the result.
 */
namespace TelvoLio.AssemblyDispose
{
    using DataAccess = global::DataAccess;
    using DevComponents.DotNetBar;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Disposes of an Assembly
    /// </summary>
    public partial class AssemblyDisposition : OfficeForm
    {
        // Methods
        private void GridCellClicked(object sender, DataGridViewCellEventArgs e)
        {
            // The rest of the handler runs only when the value read from the event args differs
            // from configured value 45888; otherwise the click changes nothing.
            if (DataAccess.CellEventArgsReader.Invoke(e) != DataAccess.ConfigValues.GetValue(45888))
            {
                // The binding manager is built from three values read off DisposalGrid, so its
                // current item follows whatever the grid is bound to.
                BindingManagerBase currencyManager = DataAccess.SingletonHolder089.Invoke(DataAccess.SharedHolder30.Invoke(this.DisposalGrid), DataAccess.SingletonHolder137.Invoke(this.DisposalGrid), DataAccess.GridBindingPathGetter.Invoke(this.DisposalGrid));
                // The current item is cast to DataRowView; any other item type throws
                // InvalidCastException here, before selectedRowIndex or any control changes.
                DataRow matchingRow = DataAccess.Singleton020.Invoke(DataAccess.Singleton023.Invoke(this.firearmTable), DataAccess.SingletonHolder056.Invoke(DataAccess.RowViewRowAccessor.Invoke((DataRowView) DataAccess.InstanceHolder089.Invoke(currencyManager)), DataAccess.ConfigValues.GetValue(45892)));
                // selectedRowIndex must be set before the lines below, because each of them reads
                // the row at that position again rather than reusing matchingRow.
                this.selectedRowIndex = DataAccess.RowIndexFinder.Invoke(DataAccess.Singleton023.Invoke(this.firearmTable), matchingRow);
                // The field is converted with ToInt32 before being passed to auditLog.Delete, so a
                // value that cannot convert throws here and leaves the controls unfilled.
                this.auditLog.Delete(DataAccess.SingletonHolder079.ToInt32(DataAccess.RowFieldReader.Invoke(DataAccess.SingletonHolder0282.Invoke(DataAccess.Singleton023.Invoke(this.firearmTable), this.selectedRowIndex), DataAccess.ResourceStrings.GetString(7472))));
                // The boolean is derived from configured value 45896, so whether it is true
                // depends on configuration rather than on the clicked row.
                DataAccess.SingletonHolder0072.Invoke(DataAccess.SingletonHolder0282.Invoke(DataAccess.Singleton023.Invoke(this.firearmTable), this.selectedRowIndex), DataAccess.ResourceStrings.GetString(10052), DataAccess.ConfigValues.GetValue(45896) != 0);
                DataAccess.InstanceHolder038.Invoke(this.FirearmIdBox, DataAccess.InstanceHolder087.Invoke(DataAccess.RowFieldReader.Invoke(DataAccess.SingletonHolder0282.Invoke(DataAccess.Singleton023.Invoke(this.firearmTable), this.selectedRowIndex), DataAccess.ResourceStrings.GetString(9639))));
                DataAccess.InstanceHolder038.Invoke(this.DescriptionBox, DataAccess.InstanceHolder087.Invoke(DataAccess.RowFieldReader.Invoke(DataAccess.SingletonHolder0282.Invoke(DataAccess.Singleton023.Invoke(this.firearmTable), this.selectedRowIndex), DataAccess.ResourceStrings.GetString(9681))));
                DataAccess.InstanceHolder038.Invoke(this.CaliberBox, DataAccess.InstanceHolder087.Invoke(DataAccess.RowFieldReader.Invoke(DataAccess.SingletonHolder0282.Invoke(DataAccess.Singleton023.Invoke(this.firearmTable), this.selectedRowIndex), DataAccess.ResourceStrings.GetString(9692))));
                DataAccess.InstanceHolder038.Invoke(this.ModelBox, DataAccess.InstanceHolder087.Invoke(DataAccess.RowFieldReader.Invoke(DataAccess.SingletonHolder0282.Invoke(DataAccess.Singleton023.Invoke(this.firearmTable), this.selectedRowIndex), DataAccess.ResourceStrings.GetString(9717))));
                DataAccess.InstanceHolder038.Invoke(this.TypeCombo, DataAccess.InstanceHolder087.Invoke(DataAccess.RowFieldReader.Invoke(DataAccess.SingletonHolder0282.Invoke(DataAccess.Singleton023.Invoke(this.firearmTable), this.selectedRowIndex), DataAccess.ResourceStrings.GetString(20920))));
                DataAccess.InstanceHolder038.Invoke(this.CategoryCombo, DataAccess.InstanceHolder087.Invoke(DataAccess.RowFieldReader.Invoke(DataAccess.SingletonHolder0282.Invoke(DataAccess.Singleton023.Invoke(this.firearmTable), this.selectedRowIndex), DataAccess.ResourceStrings.GetString(2154))));
                DataAccess.InstanceHolder038.Invoke(this.CalibreCombo, DataAccess.InstanceHolder087.Invoke(DataAccess.RowFieldReader.Invoke(DataAccess.SingletonHolder0282.Invoke(DataAccess.Singleton023.Invoke(this.firearmTable), this.selectedRowIndex), DataAccess.ResourceStrings.GetString(20979))));
                DataAccess.InstanceHolder038.Invoke(this.manufacturerCombo, DataAccess.InstanceHolder087.Invoke(DataAccess.RowFieldReader.Invoke(DataAccess.SingletonHolder0282.Invoke(DataAccess.Singleton023.Invoke(this.firearmTable), this.selectedRowIndex), DataAccess.ResourceStrings.GetString(21021))));
                DataAccess.SingletonHolder082.Invoke(this.buttonAddFirearm, DataAccess.ConfigValues.GetValue(45900) != 0);
                // DisposalStatus is decreased, not assigned, so each qualifying click lowers it
                // again by configured value 45904.
                this.DisposalStatus -= DataAccess.ConfigValues.GetValue(45904);
                // The serial box is filled last, after every other field of the selected row has
                // been copied.
                DataAccess.InstanceHolder038.Invoke(this.SerialNumberBox, this.GetSelectedSerial());
            }
        }
        private void GridMouseDown(object sender, MouseEventArgs e)
        {
            // Only a press whose button value equals configured value 45908 is handled; all other
            // presses leave the menu item as it is.
            if (((int) DataAccess.SingletonHolder0703.Invoke(e)) == DataAccess.ConfigValues.GetValue(45908))
            {
                DataGridView.HitTestInfo hitInfo = DataAccess.GridHitTester.Invoke(this.DisposalGrid, DataAccess.Singleton094.Invoke(e), DataAccess.SingletonHolder0663.Invoke(e));
                // The hit-test type is compared with configured value 45912 to decide which
                // deleteMenuItem state applies.
                if (((int) DataAccess.HitTestTypeAccessor.Invoke(hitInfo)) == DataAccess.ConfigValues.GetValue(45912))
                {
                    // The grid is committed before the hit row's cell is formatted, so the message
                    // shows the committed value.
                    DataAccess.GridCommitter.Invoke(this.DisposalGrid);
                    DataAccess.MessageDisplay.Invoke(DataAccess.CellFormatter.Invoke(DataAccess.InstanceHolder062.Invoke(this.DisposalGrid), DataAccess.HitRowReader.Invoke(hitInfo)), DataAccess.ConfigValues.GetValue(45916) != 0);
                    DataAccess.MenuItemState.Invoke(this.deleteMenuItem, DataAccess.ConfigValues.GetValue(45920) != 0);
                }
                else
                {
                    // When the press misses the matching hit type, the menu item gets the state
                    // from value 45924 instead of the one from 45920.
                    DataAccess.MenuItemState.Invoke(this.deleteMenuItem, DataAccess.ConfigValues.GetValue(45924) != 0);
                }
            }
        }
    }
}
