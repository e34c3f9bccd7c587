/*
 * Builds and refreshes the lookup tables, record grid and input controls of the firearm edit form.
 * LoadTables fills three tables from stored queries and binds each one to a combo box.
 * RefreshRecordGrid picks a pair of queries from the page title and the ExemptCheck state, then
 * refills SourceTable for FirearmGrid and ReferenceTable, filtered by SelectedName. ResetFields
 * and ClearAllFields pass empty strings and configured flags to the input controls, and the wider
 * clear also hands HistoryTable and NoteTable to InstanceHolder083. ShowSearchState and
 * ResetSearchState are a matched pair that set SearchBox, ExemptLabel and the grid's
 * HandleGridMouseDown wiring.
 */
using System;
using System.Data;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Utility;
using DataAccess;

namespace TelvoLio.ManFirearmEdit
{
    
    public partial class ManEditFirearm : OfficeForm
    {
        
        /// <summary>
        /// Runs the same five steps for each of three tables: fill the table from a query, build a
        /// row from it, pass that row on with a configured value, call SingletonHolder1083, then
        /// bind it to a combo.
        /// </summary>
        private void LoadTables()
        {
            // The SQL comes from the resource table, so changing a lookup query means editing that
            // resource and not this method.
            string sql = ResourceStrings.Get(70530);
            this.ModelTable = this.Repository.FillPagedTable(sql, ConfigValues.Get(23608), ConfigValues.Get(23612), "", "", ConfigValues.Get(23616) != 0);
            // The new row comes from the table that was just filled and goes back into that same
            // table's Singleton023 result, so these two calls must follow the fill.
            DataRow newRow = SingletonHolder0132.Invoke(this.ModelTable);
            SingletonHolder107.Invoke(Singleton023.Invoke(this.ModelTable), newRow, ConfigValues.Get(23620));
            SingletonHolder1083.Invoke(this.ModelTable);
            // ModelTable is bound to ActionCombo, and both member setters get the same resource
            // string, so that column name must exist in this query's result.
            DataSourceSetter.Invoke(this.ActionCombo, this.ModelTable);
            InstanceHolder051.Invoke(this.ActionCombo, ResourceStrings.Get(20920));
            DisplayMemberSetter.Invoke(this.ActionCombo, ResourceStrings.Get(20920));
            string sql2 = ResourceStrings.Get(70619);
            this.StatusTable = this.Repository.FillPagedTable(sql2, ConfigValues.Get(23624), ConfigValues.Get(23628), "", "", ConfigValues.Get(23632) != 0);
            DataRow dataRow = SingletonHolder0132.Invoke(this.StatusTable);
            SingletonHolder107.Invoke(Singleton023.Invoke(this.StatusTable), dataRow, ConfigValues.Get(23636));
            SingletonHolder1083.Invoke(this.StatusTable);
            // StatusTable feeds ModelCombo here, not a status control, so any change to this query
            // changes the choices ModelCombo offers.
            DataSourceSetter.Invoke(this.ModelCombo, this.StatusTable);
            InstanceHolder051.Invoke(this.ModelCombo, ResourceStrings.Get(2154));
            DisplayMemberSetter.Invoke(this.ModelCombo, ResourceStrings.Get(2154));
            string sql3 = ResourceStrings.Get(70710);
            this.TypeTable = this.Repository.FillPagedTable(sql3, ConfigValues.Get(23640), ConfigValues.Get(23644), "", "", ConfigValues.Get(23648) != 0);
            DataRow dataRow2 = SingletonHolder0132.Invoke(this.TypeTable);
            SingletonHolder107.Invoke(Singleton023.Invoke(this.TypeTable), dataRow2, ConfigValues.Get(23652));
            SingletonHolder1083.Invoke(this.TypeTable);
            // TypeTable is bound to ReasonCombo and keyed by a third column name.
            DataSourceSetter.Invoke(this.ReasonCombo, this.TypeTable);
            InstanceHolder051.Invoke(this.ReasonCombo, ResourceStrings.Get(21021));
            DisplayMemberSetter.Invoke(this.ReasonCombo, ResourceStrings.Get(21021));
        }
        
        /// <summary>
        /// Chooses a grid query and a reference query, reloads both tables, and swallows any
        /// failure so the form stays open.
        /// </summary>
        private void RefreshRecordGrid()
        {
            try
            {
                // These starting values stay in effect when PageTitle matches none of the four
                // titles: the grid query is then empty and the reference query keeps resource
                // 70815.
                string a = string.Empty;
                string label = ResourceStrings.Get(70815);
                string text = this.PageTitle;
                // Each of the four title branches has three cases: two set check states, each
                // matched against its own config value, and an else that catches every other
                // state.
                if (SingletonHolder0272.AreEqual(text, ResourceStrings.Get(40199)))
                {
                    // CheckStateReader is called again for each comparison, so the state is read
                    // twice when the first test fails.
                    if ((int)CheckStateReader.Invoke(this.ExemptCheck) == ConfigValues.Get(23656))
                    {
                        a = ResourceStrings.Get(70904);
                        label = ResourceStrings.Get(46229);
                    }
                    else if ((int)CheckStateReader.Invoke(this.ExemptCheck) == ConfigValues.Get(23660))
                    {
                        a = ResourceStrings.Get(71590);
                        label = ResourceStrings.Get(72310);
                    }
                    else
                    {
                        a = ResourceStrings.Get(72393);
                        label = ResourceStrings.Get(73113);
                    }
                }
                else if (SingletonHolder0272.AreEqual(text, ResourceStrings.Get(40213)))
                {
                    if ((int)CheckStateReader.Invoke(this.ExemptCheck) == ConfigValues.Get(23664))
                    {
                        a = ResourceStrings.Get(73196);
                        label = ResourceStrings.Get(73946);
                    }
                    else if ((int)CheckStateReader.Invoke(this.ExemptCheck) == ConfigValues.Get(23668))
                    {
                        a = ResourceStrings.Get(74146);
                        label = ResourceStrings.Get(74930);
                    }
                    else
                    {
                        a = ResourceStrings.Get(75164);
                        label = ResourceStrings.Get(75948);
                    }
                }
                else if (SingletonHolder0272.AreEqual(text, ResourceStrings.Get(40220)))
                {
                    if ((int)CheckStateReader.Invoke(this.ExemptCheck) == ConfigValues.Get(23672))
                    {
                        a = ResourceStrings.Get(76182);
                        label = ResourceStrings.Get(76940);
                    }
                    else if ((int)CheckStateReader.Invoke(this.ExemptCheck) == ConfigValues.Get(23676))
                    {
                        a = ResourceStrings.Get(77148);
                        label = ResourceStrings.Get(77940);
                    }
                    else
                    {
                        a = ResourceStrings.Get(78182);
                        label = ResourceStrings.Get(78974);
                    }
                }
                else if (SingletonHolder0272.AreEqual(text, ResourceStrings.Get(40225)))
                {
                    if ((int)CheckStateReader.Invoke(this.ExemptCheck) == ConfigValues.Get(23680))
                    {
                        a = ResourceStrings.Get(79216);
                        label = ResourceStrings.Get(79966);
                    }
                    else if ((int)CheckStateReader.Invoke(this.ExemptCheck) == ConfigValues.Get(23684))
                    {
                        a = ResourceStrings.Get(80166);
                        label = ResourceStrings.Get(80950);
                    }
                    else
                    {
                        a = ResourceStrings.Get(81184);
                        label = ResourceStrings.Get(81968);
                    }
                }
                // SelectedName is the fourth argument to FillPagedTable, and the reference query
                // below gets it the same way, so both tables are filtered by the same selection.
                this.SourceTable = this.Repository.FillPagedTable(a, ConfigValues.Get(23688), ConfigValues.Get(23692), this.SelectedName, "", ConfigValues.Get(23696) != 0);
                // PendingText goes to the new SourceTable before the table is handed to
                // FirearmGrid, so it takes effect on the first bind.
                SingletonHolderD.Invoke(InstanceHolder036.Invoke(this.SourceTable), this.PendingText);
                SingletonHolder0552.Invoke(this.FirearmGrid, this.SourceTable);
                // The old ReferenceTable is handed to InstanceHolder083 before it is replaced, and
                // any error there is ignored so the reload below still runs.
                try
                {
                    if (this.ReferenceTable != null)
                    {
                        InstanceHolder083.Invoke(this.ReferenceTable);
                    }
                }
                catch
                {
                }
                // If this fill throws, the outer catch swallows it and the grid keeps the
                // SourceTable that was already bound.
                this.ReferenceTable = this.Repository.FillPagedTable(label, ConfigValues.Get(23700), ConfigValues.Get(23704), this.SelectedName, "", ConfigValues.Get(23708) != 0);
            }
            catch
            {
            }
            // This call sits outside the try, so HandleCountChanged is passed to MainCombo even
            // when the reload fails.
            InstanceHolder139.Invoke(this.MainCombo, new EventHandler(this.HandleCountChanged));
        }
        
        /// <summary>
        /// Resets only the lower group of inputs, sets IsLoading from a config flag, and leaves the
        /// identity fields untouched.
        /// </summary>
        private void ResetFields()
        {
            // IsLoading is set first, before any control is changed.
            this.IsLoading = ConfigValues.Get(23712) != 0;
            InstanceHolder038.Invoke(this.DisposedDate, string.Empty);
            InstanceHolder038.Invoke(this.AmountBox, string.Empty);
            InstanceHolder038.Invoke(this.EnableSecondBox, string.Empty);
            InstanceHolder038.Invoke(this.DestinationCombo, string.Empty);
            InstanceHolder038.Invoke(this.ModelCombo, string.Empty);
            InstanceHolder038.Invoke(this.ActionCombo, string.Empty);
            InstanceHolder090.Invoke(this.ActionGroup, ConfigValues.Get(23716) != 0);
            SingletonHolder082.Invoke(this.CancelButton, ConfigValues.Get(23720) != 0);
        }
        
        /// <summary>
        /// Does the same work as ResetFields on a wider set of controls, and also hands off the
        /// history and note tables and sets SaveButton.
        /// </summary>
        private void ClearAllFields()
        {
            InstanceHolder038.Invoke(this.acquiredDate, string.Empty);
            InstanceHolder038.Invoke(this.DisposedDate, string.Empty);
            InstanceHolder038.Invoke(this.SearchBox, string.Empty);
            InstanceHolder038.Invoke(this.typeCombo, string.Empty);
            InstanceHolder038.Invoke(this.CodeBox, string.Empty);
            InstanceHolder038.Invoke(this.NameBox, string.Empty);
            // ReceivedCombo is first given a configured index and then an empty string further
            // down.
            ComboIndexSetter.Invoke(this.ReceivedCombo, ConfigValues.Get(23724));
            InstanceHolder038.Invoke(this.serialBox, string.Empty);
            InstanceHolder038.Invoke(this.StatusCombo, string.Empty);
            InstanceHolder038.Invoke(this.PriceBox, string.Empty);
            InstanceHolder038.Invoke(this.EnableFirstBox, string.Empty);
            InstanceHolder038.Invoke(this.ReceivedCombo, string.Empty);
            InstanceHolder038.Invoke(this.AmountBox, string.Empty);
            InstanceHolder038.Invoke(this.EnableSecondBox, string.Empty);
            InstanceHolder038.Invoke(this.DestinationCombo, string.Empty);
            InstanceHolder038.Invoke(this.ModelCombo, string.Empty);
            InstanceHolder038.Invoke(this.ActionCombo, string.Empty);
            InstanceHolder090.Invoke(this.ActionGroup, ConfigValues.Get(23728) != 0);
            InstanceHolder038.Invoke(this.notesBox, string.Empty);
            InstanceHolder038.Invoke(this.TypeManCombo, string.Empty);
            InstanceHolder038.Invoke(this.manufacturerCombo, string.Empty);
            InstanceHolder038.Invoke(this.CaliberCombo, string.Empty);
            SingletonHolder082.Invoke(this.CancelButton, ConfigValues.Get(23732) != 0);
            // A failure while handing off either table is ignored, so if HistoryTable fails,
            // NoteTable is skipped but SaveButton is still set.
            try
            {
                if (this.HistoryTable != null)
                {
                    InstanceHolder083.Invoke(this.HistoryTable);
                }
                if (this.NoteTable != null)
                {
                    InstanceHolder083.Invoke(this.NoteTable);
                }
            }
            catch
            {
            }
            SingletonHolder082.Invoke(this.SaveButton, ConfigValues.Get(23736) != 0);
        }
        
        /// <summary>
        /// Puts a resource string in SearchBox, sets SearchBox and ExemptLabel from config flags,
        /// and passes HandleGridMouseDown to FirearmGrid through GridMouseBinder.
        /// </summary>
        private void ShowSearchState()
        {
            InstanceHolder038.Invoke(this.SearchBox, ResourceStrings.Get(82202));
            SingletonHolder0032.Invoke(this.SearchBox, ConfigValues.Get(23740) != 0);
            InstanceHolder090.Invoke(this.ExemptLabel, ConfigValues.Get(23744) != 0);
            GridMouseBinder.Invoke(this.FirearmGrid, new System.Windows.Forms.MouseEventHandler(this.HandleGridMouseDown));
        }
        
        /// <summary>
        /// Mirrors ShowSearchState with its own config flags and an empty SearchBox, and passes the
        /// same grid handler method to SingletonHolder0562.
        /// </summary>
        private void ResetSearchState()
        {
            InstanceHolder038.Invoke(this.SearchBox, string.Empty);
            SingletonHolder0032.Invoke(this.SearchBox, ConfigValues.Get(23748) != 0);
            InstanceHolder090.Invoke(this.ExemptLabel, ConfigValues.Get(23752) != 0);
            SingletonHolder0562.Invoke(this.FirearmGrid, new System.Windows.Forms.MouseEventHandler(this.HandleGridMouseDown));
        }
    }
}
