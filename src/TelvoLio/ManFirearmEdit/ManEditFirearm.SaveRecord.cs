/*
 * Saves a firearm edit into two tables and resets the form on confirmation. SaveRecord first picks
 * a reference, appends a note row to NoteTable and passes that table to
 * SingletonHolder1083.Invoke. It then fills a HistoryTable row from the edit controls and passes
 * HistoryTable to the same call. Its return value is read from ConfigValues, not from either call.
 * OnConfirmClick asks the user first and changes nothing unless the chosen button matches a
 * configured result, while OnFormLoad passes the form to SingletonHolder03.Invoke.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DataAccess;

namespace TelvoLio.ManFirearmEdit
{
  public partial class ManEditFirearm : OfficeForm
  {
    /// <summary>
    /// Writes the edited firearm details back into the row of HistoryTable at rowIndex (a new row
    /// when creating) and logs a dated note in NoteTable. When no record exists for recordId,
    /// nothing is written and the starting value of saved is returned.
    /// </summary>
    private bool SaveRecord(int rowIndex)
    {
      bool saved = ConfigValues.Get(23944) != 0;
      if (this.Repository.RecordExists(this.recordId))
      {
        // When creating, the reference is read from ReferenceTable, so rowIndex must be a valid
        // row there; otherwise it is the SearchBox text. The same value goes into the note text
        // and the history row.
        string reference = this.IsCreating ? this.ReferenceTable.Rows[rowIndex][ResourceStrings.Get(9692)].ToString() : this.SearchBox.Text;
        DataRow noteRow = this.NoteTable.NewRow();
        noteRow[ResourceStrings.Get(7472)] = ConfigValues.Get(23948);
        noteRow[ResourceStrings.Get(83120)] = ResourceStrings.Get(83145) + reference + ResourceStrings.Get(83170) + this.notesBox.Text;
        noteRow[ResourceStrings.Get(83189)] = this.MachineKey;
        // The note time is DateTime.Now turned into text with ToString, so its format follows the
        // current culture; date is later reused for the picker values.
        DateTime date = DateTime.Now;
        noteRow[ResourceStrings.Get(83208)] = date.ToString();
        // When editing, this column puts recordId between two resource strings; when creating, it
        // holds a single resource string.
        noteRow[ResourceStrings.Get(83231)] = this.IsCreating ? ResourceStrings.Get(83326) : ResourceStrings.Get(83260) + this.recordId.ToString() + ResourceStrings.Get(83291);
        noteRow[ResourceStrings.Get(5717)] = recordId;
        this.NoteTable.Rows.Add(noteRow);
        // The note is passed on before the history row is touched, so it has already been handed
        // off if filling the history row later throws.
        SingletonHolder1083.Invoke(this.NoteTable);
        // When creating, HistoryTable starts with no rows (a clone of ReferenceTable), so each saved
        // record adds its row; otherwise the loaded row at rowIndex is updated.
        DataRow historyRow = this.IsCreating ? this.HistoryTable.Rows.Add() : this.HistoryTable.Rows[rowIndex];
        historyRow[ResourceStrings.Get(46983)] = recordId;
        historyRow[ResourceStrings.Get(7472)] = ConfigValues.Get(23952);
        historyRow[ResourceStrings.Get(9692)] = reference;
        historyRow[ResourceStrings.Get(9639)] = this.PriceBox.Text;
        historyRow[ResourceStrings.Get(45682)] = this.EnableFirstBox.Text;
        historyRow[ResourceStrings.Get(9681)] = this.NameBox.Text;
        historyRow[ResourceStrings.Get(9717)] = this.ReceivedCombo.Text;
        historyRow[ResourceStrings.Get(9740)] = this.serialBox.Text;
        date = this.acquiredDate.Value;
        historyRow[ResourceStrings.Get(13678)] = date.ToString();
        historyRow[ResourceStrings.Get(9765)] = this.StatusCombo.Text;
        historyRow[ResourceStrings.Get(9788)] = this.typeCombo.Text;
        historyRow[ResourceStrings.Get(45713)] = this.TypeManCombo.Text;
        historyRow[ResourceStrings.Get(45734)] = this.CaliberCombo.Text;
        historyRow[ResourceStrings.Get(45763)] = this.manufacturerCombo.Text;
        // Disposal fields are written only when IsLoading is true; otherwise those columns keep
        // whatever the row already holds.
        if (this.IsLoading)
        {
          date = this.DisposedDate.Value;
          historyRow[ResourceStrings.Get(20740)] = date.ToString();
          historyRow[ResourceStrings.Get(20786)] = this.AmountBox.Text;
          historyRow[ResourceStrings.Get(20830)] = this.EnableSecondBox.Text;
          historyRow[ResourceStrings.Get(20979)] = this.DestinationCombo.Text;
          historyRow[ResourceStrings.Get(20920)] = this.ActionCombo.Text;
          historyRow[ResourceStrings.Get(2154)] = this.ModelCombo.Text;
          historyRow[ResourceStrings.Get(21021)] = this.ReasonCombo.Text;
        }
        SingletonHolder1083.Invoke(this.HistoryTable);
        // saved is changed only here, after both tables have been passed on.
        saved = ConfigValues.Get(23956) != 0;
      }
      return saved;
    }

    private void OnConfirmClick(object sender, EventArgs e)
    {
      // The buttons, icon and default button are cast from ConfigValues; any result other than the
      // configured one returns and leaves the form untouched.
      if ((int) MessageBoxEx.Show(ResourceStrings.Get(83393), ResourceStrings.Get(49643), (MessageBoxButtons) ConfigValues.Get(23960), (MessageBoxIcon) ConfigValues.Get(23964), (MessageBoxDefaultButton) ConfigValues.Get(23968)) != ConfigValues.Get(23972))
        return;
      this.AddRadio.Checked = ConfigValues.Get(23976) != 0;
      this.ClearAllFields();
      this.saveButton.Enabled = ConfigValues.Get(23980) != 0;
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
      // All load-time work is delegated to this call, which receives the form itself.
      SingletonHolder03.Invoke(this);
    }
  }
}
