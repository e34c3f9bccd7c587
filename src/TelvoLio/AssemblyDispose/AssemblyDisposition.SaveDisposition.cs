// ReSharper disable InconsistentNaming
using DataAccess;
using DevComponents.DotNetBar;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.AssemblyDispose
{
    public partial class AssemblyDisposition : OfficeForm
    {
        /// <summary>
        /// SaveDisposition writes the form's entries into the selected row of firearmTable, commits
        /// it, and then passes that row's saved values to auditLog.Update before clearing the form.
        /// Type, category, calibre and manufacturer each fall back to another column of the same
        /// row when their combo is empty. The remaining columns are set from fixed config flags,
        /// the two date pickers, text boxes, a resource string and the current time. DeleteSelected
        /// asks for confirmation only when the grid has more rows than a configured count. On
        /// confirmation it archives the ReportMonth record and closes the form.
        /// </summary>
        private void SaveDisposition(object sender, EventArgs e)
        {
            // DataRow is a reference type, so writes through row and through
            // firearmTable.Rows[selectedRowIndex] reach the same row.
            DataRow row = this.firearmTable.Rows[this.selectedRowIndex];
            string typeColumn = ResourceStrings.GetString(20920);
            string typeValue;
            if (!string.IsNullOrEmpty(this.TypeCombo.Text))
            {
                typeValue = this.TypeCombo.Text;
            }
            else
            {
                // The fallback reads a different column of the same row, not the column being
                // written, so an empty combo copies that stored value across.
                typeValue = Convert.ToString(this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(9788)]);
            }
            row[typeColumn] = typeValue;
            this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(2154)] = string.IsNullOrEmpty(this.CategoryCombo.Text) ? Convert.ToString(this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(9740)]) : this.CategoryCombo.Text;
            this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(20979)] = string.IsNullOrEmpty(this.CalibreCombo.Text) ? Convert.ToString(this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(9717)]) : this.CalibreCombo.Text;
            this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(21021)] = string.IsNullOrEmpty(this.manufacturerCombo.Text) ? Convert.ToString(this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(9765)]) : this.manufacturerCombo.Text;
            // Each of these three flags is true when its config integer is nonzero; the form has
            // no input for them.
            this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(10014)] = ConfigValues.GetInt(45928) != 0;
            this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(10029)] = ConfigValues.GetInt(45932) != 0;
            this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(10052)] = ConfigValues.GetInt(45936) != 0;
            this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(20740)] = this.dateDisposed.Value;
            this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(20786)] = this.firearmsComboBox.Text;
            this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(20830)] = this.textBoxFFLValidator.Text;
            this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(20872)] = this.dateAcquired.Value;
            // This column always gets a resource string, whatever was entered.
            this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(21175)] = ResourceStrings.GetString(40137);
            this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(21081)] = this.NotesBox.Text;
            this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(21123)] = DateTime.Now;
            // This column is cleared to DBNull on every save.
            this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(7947)] = DBNull.Value;
            // AcceptChanges sets the row state back to Unchanged, so the edits above become the
            // row's original values.
            this.firearmTable.AcceptChanges();
            this.DisposalStatus += ConfigValues.GetInt(45940);
            this.SerialNumberBox.Text = GetSelectedSerial();
            // The audit values are read back from the row after the writes, so they include any
            // fallback values rather than the raw combo text.
            this.auditLog.Update(
                Convert.ToInt32(this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(7472)]),
                Convert.ToString(this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(20920)]),
                Convert.ToString(this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(2154)]),
                Convert.ToString(this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(20979)]),
                Convert.ToString(this.firearmTable.Rows[this.selectedRowIndex][ResourceStrings.GetString(21021)]),
                this.ReportMonth);
            // The form is cleared only after the audit call, which reads from the row, not the
            // controls.
            ClearDisposalForm();
            // The comparison yields 1 or 0. For example, with DisposalStatus 2 and a limit of 3 it
            // gives 1, so the button is enabled only when the second config value is also 1.
            this.saveButton.Enabled = (this.DisposalStatus < ConfigValues.GetInt(45944) ? 1 : 0) == ConfigValues.GetInt(45948);
        }

        private void DeleteSelected(object sender, EventArgs e)
        {
            if (this.DisposalGrid.RowCount > ConfigValues.GetInt(45952))
            {
                // The buttons, icon, default button and the accepted result are all taken from
                // config integers. Any other answer leaves the form open.
                if ((int)MessageBox.Show(ResourceStrings.GetString(144740), ResourceStrings.GetString(49643), (MessageBoxButtons)ConfigValues.GetInt(45956), (MessageBoxIcon)ConfigValues.GetInt(45960), (MessageBoxDefaultButton)ConfigValues.GetInt(45964)) == ConfigValues.GetInt(45968))
                {
                    this.auditLog.ArchiveRecord(this.ReportMonth);
                    if (SingletonHolder0013.Check())
                    {
                        // LogStatus runs only when the check passes, with a config-derived flag
                        // and empty text.
                        LogStatus(ConfigValues.GetInt(45972) != 0, "");
                    }
                    base.Close();
                    return;
                }
            }
            else
            {
                // With too few rows, the form closes without a prompt and without archiving.
                base.Close();
            }
        }
    }
}
