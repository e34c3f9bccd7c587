/*
 * Loads firearm and disposal records into tables and grids, resets the form's controls, and fills
 * the entry boxes from the grid row a user clicks. When the form is shown, a reason string is
 * chosen. LoadDisposalData then rebuilds firearmTable from auditLog with that reason and queries
 * disposalsTable. Only after that does RefreshFirearmControls run, because it reads DisposalGrid
 * through GetSelectedSerial. firearmTable, the two views built on it, and selectedRowIndex are
 * shared between the load, refresh and click paths.
 */
#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;
using DataAccess;
using DevComponents.DotNetBar;

#endregion

namespace TelvoLio.AssemblyDispose
{
    public partial class AssemblyDisposition : OfficeForm
    {
        #region Initialization and setup controls events

        /// <summary>
        /// Resets the firearm selector, text boxes, grid and save button, reading each on/off flag
        /// as a nonzero check on a configured value. The selector gets one flag before the clear
        /// and another after it.
        /// </summary>
        private void RefreshFirearmControls()
        {
            InstanceHolder088.Invoke(this.firearmsComboBox, ConfigValues.GetValue(45792) != 0);
            this.ClearTextBoxes();
            Singleton001.Invoke(this.firearmsComboBox);
            InstanceHolder088.Invoke(this.firearmsComboBox, ConfigValues.GetValue(45796) != 0);
            ComboIndexSetter.Invoke(this.firearmsComboBox, ConfigValues.GetValue(45800));
            // The cell step runs only when a value taken from the firearm grid exceeds a
            // configured limit.
            if (SingletonHolder1242.Invoke(InstanceHolder062.Invoke(this.firearmGrid)) > ConfigValues.GetValue(45804))
            {
                MessageDisplay.Invoke(CellFormatter.Invoke(InstanceHolder062.Invoke(this.firearmGrid), ConfigValues.GetValue(45808)), ConfigValues.GetValue(45812) != 0);
            }
            SingletonHolder082.Invoke(this.firearmGrid, ConfigValues.GetValue(45816) != 0);
            InstanceHolder090.Invoke(this.saveButton, ConfigValues.GetValue(45820) != 0);
            this.DisposalStatus = ConfigValues.GetValue(45824);
            // GetSelectedSerial reads DisposalGrid, so this line needs the grids bound by
            // LoadDisposalData first.
            InstanceHolder038.Invoke(this.SerialNumberBox, this.GetSelectedSerial());
            InstanceHolder038.Invoke(this.NotesBox, string.Empty);
            this.ValidateDisposedDate();
            this.ReportMonth = SharedHolder10.Invoke(InstanceHolder079.Call(), ConfigValues.GetValue(45828), ConfigValues.GetValue(45832));
            bool flag = SingletonHolder0442.Invoke(this.firearmsComboBox);
        }

        private void LoadDisposalData()
        {
            // The old table is handed to InstanceHolder083 before the field is replaced with a
            // newly filled one. disposalsTable follows the same pattern below.
            InstanceHolder083.Invoke(this.firearmTable);
            this.firearmTable = this.auditLog.FillTableCopied(ConfigValues.GetValue(45836) != 0, this.disposalReason);
            SingletonHolder58.Invoke(this.firearmTable, ResourceStrings.GetString(46274));
            DataTable table = this.firearmTable;
            // The array is sized by a configured value. One slot holds a column looked up in
            // firearmTable by name, and the array goes with the table to Singleton118.
            DataColumn[] dataColumns = new DataColumn[ConfigValues.GetValue(45840)];
            dataColumns[ConfigValues.GetValue(45844)] = DataColumnFactory.Invoke(SingletonHolder67.Invoke(this.firearmTable), ResourceStrings.GetString(7472));
            Singleton118.Invoke(table, dataColumns);
            // Both views wrap the same firearmTable, so a row change shows in both. Each view then
            // gets its own string and is bound to its own grid.
            this.FirearmsView = DataViewFactory.Call(this.firearmTable);
            this.DisposedView = DataViewFactory.Call(this.firearmTable);
            SingletonHolderD.Invoke(this.FirearmsView, ResourceStrings.GetString(141487));
            SingletonHolderD.Invoke(this.DisposedView, ResourceStrings.GetString(141512));
            SingletonHolder0682.Invoke(this.disposalsTable);
            string sFilterString = ResourceStrings.GetString(91845);
            this.disposalsTable = this.auditLog.QueryTable(sFilterString, ConfigValues.GetValue(45848), ConfigValues.GetValue(45852), string.Empty, string.Empty);
            GridSourceBinder.Invoke(Singleton023.Invoke(this.disposalsTable));

            // disposalsTable gets the same string as firearmTable, after its query has been handed
            // to the grid source binder.
            SingletonHolder58.Invoke(this.disposalsTable, ResourceStrings.GetString(46274));

            SingletonHolder0552.Invoke(this.firearmGrid, this.FirearmsView);
            SingletonHolder0552.Invoke(this.DisposalGrid, this.DisposedView);
        }

        /// <summary>
        /// Empties the four text boxes. Each of the four combos then gets a configured index, empty
        /// text and a third call, in that order, and the add button gets a configured flag.
        /// </summary>
        private void ClearDisposalForm()
        {
            InstanceHolder038.Invoke(this.FirearmIdBox, string.Empty);
            InstanceHolder038.Invoke(this.DescriptionBox, string.Empty);
            InstanceHolder038.Invoke(this.CaliberBox, string.Empty);
            InstanceHolder038.Invoke(this.ModelBox, string.Empty);
            ComboIndexSetter.Invoke(this.manufacturerCombo, ConfigValues.GetValue(45856));
            InstanceHolder038.Invoke(this.manufacturerCombo, string.Empty);
            SingletonHolder0763.Invoke(this.manufacturerCombo);
            ComboIndexSetter.Invoke(this.TypeCombo, ConfigValues.GetValue(45860));
            InstanceHolder038.Invoke(this.TypeCombo, string.Empty);
            SingletonHolder0763.Invoke(this.TypeCombo);
            ComboIndexSetter.Invoke(this.CategoryCombo, ConfigValues.GetValue(45864));
            InstanceHolder038.Invoke(this.CategoryCombo, string.Empty);
            SingletonHolder0763.Invoke(this.CategoryCombo);
            ComboIndexSetter.Invoke(this.CalibreCombo, ConfigValues.GetValue(45868));
            InstanceHolder038.Invoke(this.CalibreCombo, string.Empty);
            SingletonHolder0763.Invoke(this.CalibreCombo);
            SingletonHolder082.Invoke(this.buttonAddFirearm, ConfigValues.GetValue(45872) != 0);
        }

        #endregion Initialization and setup controls events

        #region Picker format and events

        /// <summary>
        /// The picker is first set from InstanceHolder094. It is set again from the same source
        /// when EmptyDateChecker returns false, and once more when the comparison between its
        /// current value and default(DateTime) fails.
        /// </summary>
        private void ValidateDisposedDate()
        {
            SingletonHolder45.Invoke(this.dateDisposed, InstanceHolder094.Call());
            if (!EmptyDateChecker.Call())
            {
                SharedHolder26.Invoke(this.dateDisposed, InstanceHolder094.Call());
            }
            DateTime b = default;
            DateTime dateTime = SingletonHolder0883.Invoke(this.dateDisposed);
            if (!InstanceHolder061.Call(SingletonHolder032.Call(ref dateTime), ref b))
            {
                SharedHolder26.Invoke(this.dateDisposed, InstanceHolder094.Call());
            }
        }

        /// <summary>
        /// Starts from a stored default string and replaces it with the value read from
        /// DisposalGrid. Any exception during the read or conversion restores that default, so the
        /// method never throws to its caller.
        /// </summary>
        private string GetSelectedSerial()
        {
            string result = ResourceStrings.GetString(141537);
            try
            {
                int row = SingletonHolder090.Invoke(this.DisposalGrid);
                result = ByRefBox.Call(ref row);
            }
            catch
            {
                result = ResourceStrings.GetString(141537);
            }
            return result;
        }

        #endregion Picker format and events

        #region Data Form events

        private void HandleFormShown(object sender, EventArgs e)
        {
            // The reason is picked before loading because FillTableCopied filters firearmTable
            // with it.
            this.disposalReason = (Singleton091.Call() ? ResourceStrings.GetString(143140) : ResourceStrings.GetString(141540));
            this.LoadDisposalData();
            this.RefreshFirearmControls();
        }

        #endregion Data Form events

        #region Grid cell click

        /// <summary>
        /// The form is cleared first, so a click that fails the check below leaves empty fields
        /// rather than the previous row's values.
        /// </summary>
        private void HandleDisposalCellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.ClearDisposalForm();
            if (CellEventArgsReader.Invoke(e) != ConfigValues.GetValue(45876))
            {
                // The binding manager is taken from firearmGrid's data source and path, so its
                // current item is the row selected there.
                BindingManagerBase bindingManagerBase = SingletonHolder089.Invoke(SharedHolder30.Invoke(this.firearmGrid), SingletonHolder137.Invoke(this.firearmGrid), GridBindingPathGetter.Invoke(this.firearmGrid));
                // The current item must be a DataRowView, or the explicit cast throws
                // InvalidCastException. A field of its row finds the matching DataRow in
                // firearmTable, whose index is stored in selectedRowIndex.
                DataRow dataRow = Singleton020.Invoke(Singleton023.Invoke(this.firearmTable), SingletonHolder056.Invoke(RowViewRowAccessor.Invoke((DataRowView)InstanceHolder089.Invoke(bindingManagerBase)), ConfigValues.GetValue(45880)));
                this.selectedRowIndex = RowIndexFinder.Invoke(Singleton023.Invoke(this.firearmTable), dataRow);
                // Each of the four boxes reads one named field from the row at selectedRowIndex,
                // converted through InstanceHolder087 before being set.
                InstanceHolder038.Invoke(this.FirearmIdBox, InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(this.firearmTable), this.selectedRowIndex), ResourceStrings.GetString(9639))));
                InstanceHolder038.Invoke(this.DescriptionBox, InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(this.firearmTable), this.selectedRowIndex), ResourceStrings.GetString(9681))));
                InstanceHolder038.Invoke(this.CaliberBox, InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(this.firearmTable), this.selectedRowIndex), ResourceStrings.GetString(9692))));
                InstanceHolder038.Invoke(this.ModelBox, InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(this.firearmTable), this.selectedRowIndex), ResourceStrings.GetString(9717))));
                // The add button's flag is set only after the boxes are filled, so it is left as
                // ClearDisposalForm set it when the click check fails.
                SingletonHolder082.Invoke(this.buttonAddFirearm, ConfigValues.GetValue(45884) != 0);
            }
        }

        #endregion Grid cell click
    }
}
