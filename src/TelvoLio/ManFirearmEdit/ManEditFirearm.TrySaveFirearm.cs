/*
 * Saves the firearm form's edits. It returns early with a default flag when the repository says
 * the current record does not exist. Otherwise it adds a note row to NoteTable that quotes the
 * selected history row's earlier value, then overwrites that HistoryTable row with the form's
 * control values and clears several columns. Both tables pass through DataTableAccept, and the
 * result becomes a second configuration-derived flag.
 */
using TelvoLio.ManControls;
using DataAccess;

namespace TelvoLio.ManFirearmEdit
{
    public partial class ManEditFirearm : global::DevComponents.DotNetBar.OfficeForm
	{
        // Methods
        private bool TrySaveFirearm(int nListInfo)
        {
            // This default is returned unchanged when the record is missing, in which case neither
            // table is touched.
            bool result = ConfigValues.GetValue(24072) != 0;
            if (this.Repository.RecordExists(this.recordId))
            {
                string text = global::System.Convert.ToString(this.HistoryTable.Rows[nListInfo][ResourceStrings.GetString(9692)]);
                global::System.Data.DataRow dataRow = this.NoteTable.NewRow();
                dataRow[ResourceStrings.GetString(7472)] = ConfigValues.GetValue(24076);
                dataRow[ResourceStrings.GetString(83120)] = string.Concat(ResourceStrings.GetString(83850), text, ResourceStrings.GetString(83873));
                dataRow[ResourceStrings.GetString(83189)] = this.MachineKey;
                global::System.DateTime value = global::System.DateTime.Now;
                // The note is stamped with the current local time, passed to ConvertDate by
                // reference.
                dataRow[ResourceStrings.GetString(83208)] = global::TelvoLio.Utils.CoreUtils.ConvertDate(ref value);
                dataRow[ResourceStrings.GetString(83231)] = string.Format(ResourceStrings.GetString(83924), this.recordId);
                dataRow[ResourceStrings.GetString(5717)] = this.recordId;

                // The note row is added before the history row is edited, so it is already in
                // NoteTable if a later assignment throws.
                this.NoteTable.Rows.Add(dataRow);
                global::TelvoLio.Utils.CoreUtils.DataTableAccept(this.NoteTable);

                // The existing row is edited in place rather than replaced, keeping its position
                // in HistoryTable.
                global::System.Data.DataRow dataRow4 = this.HistoryTable.Rows[nListInfo];
                dataRow4[ResourceStrings.GetString(46983)] = this.recordId;
                dataRow4[ResourceStrings.GetString(7472)] = ConfigValues.GetValue(24080);
                dataRow4[ResourceStrings.GetString(10014)] = ConfigValues.GetValue(24084);
                dataRow4[ResourceStrings.GetString(10052)] = ConfigValues.GetValue(24088);
                dataRow4[ResourceStrings.GetString(9692)] = text;
                dataRow4[ResourceStrings.GetString(9639)] = this.PriceBox.Text;
                dataRow4[ResourceStrings.GetString(45682)] = this.EnableFirstBox.Text;
                dataRow4[ResourceStrings.GetString(9681)] = this.NameBox.Text;
                dataRow4[ResourceStrings.GetString(9717)] = this.ReceivedCombo.Text;
                dataRow4[ResourceStrings.GetString(9740)] = this.serialBox.Text;
                // The same local is reused for the acquired date because ConvertDate needs a
                // variable to take by reference.
                value = this.acquiredDate.Value;
                dataRow4[ResourceStrings.GetString(13678)] = global::TelvoLio.Utils.CoreUtils.ConvertDate(ref value);
                dataRow4[ResourceStrings.GetString(9765)] = this.StatusCombo.Text;
                dataRow4[ResourceStrings.GetString(9788)] = this.typeCombo.Text;
                dataRow4[ResourceStrings.GetString(45713)] = this.TypeManCombo.Text;
                dataRow4[ResourceStrings.GetString(45734)] = this.CaliberCombo.Text;
                dataRow4[ResourceStrings.GetString(45763)] = this.manufacturerCombo.Text;
                // These columns are reset, some to DBNull and some to empty strings, discarding
                // whatever they held before.
                dataRow4[ResourceStrings.GetString(20740)] = global::System.DBNull.Value;
                dataRow4[ResourceStrings.GetString(20786)] = string.Empty;
                dataRow4[ResourceStrings.GetString(20830)] = string.Empty;
                dataRow4[ResourceStrings.GetString(20872)] = global::System.DBNull.Value;
                dataRow4[ResourceStrings.GetString(21175)] = string.Empty;
                dataRow4[ResourceStrings.GetString(20920)] = string.Empty;
                dataRow4[ResourceStrings.GetString(20979)] = string.Empty;
                dataRow4[ResourceStrings.GetString(21021)] = string.Empty;
                dataRow4[ResourceStrings.GetString(2154)] = string.Empty;
                dataRow4[ResourceStrings.GetString(21123)] = global::System.DBNull.Value;
                dataRow4[ResourceStrings.GetString(45824)] = ConfigValues.GetValue(24092);

                global::TelvoLio.Utils.CoreUtils.DataTableAccept(this.HistoryTable);
                // The result changes only after both tables have been accepted.
                result = ConfigValues.GetValue(24096) != 0;
            }
            return result;
        }
    }
}
