/*
 * Copies the values of the edit form's controls into cells of firearmTable and, depending on
 * useAlternateFields and useSecondaryTable, into alternateTable or secondaryTable, then acts on
 * those tables. SaveFirearmForm returns early with a message when selectedId is 0 or when
 * SingletonHolder0036 returns true for inputBox's text. After ValidateInput passes,
 * IsExistingRecord picks one of two paths: the false path hands a row of firearmTable to Nerine,
 * and the true path passes the tables to StaticHolder096 and, if that returns true, builds and
 * passes a history row. Each path that shows a desktop alert increments alertCounter first, and
 * both paths that end in return also reset the form and refresh the list and open forms.
 * SetRowValue is the one helper that writes a cell, resolving both the row and the column through
 * numeric keys.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.Core.UI
{
    public partial class EditFirearmForm : OfficeForm
    {
        void SaveFirearmForm(object sender, EventArgs e)
        {
            // A selectedId of 0 stops the save before any table is touched: a message is shown and
            // the form values are reset.
            if (selectedId == 0)
            {
                SelfHolder047.Execute(StringResources.GetString(295429), StringResources.GetString(295599), (MessageBoxButtons)IntConstants.GetFlag(72764), (MessageBoxIcon)IntConstants.GetFlag(72768), (MessageBoxDefaultButton)IntConstants.GetFlag(72772));
                ResetFormValues();
                return;
            }

            // When SingletonHolder0036 returns true for inputBox's text, a message is shown and
            // Cedar is called on inputBox; nothing has been written to the tables yet.
            if (SingletonHolder0036.Execute(FormNameReader.Invoke(inputBox)))
            {
                SelfHolder047.Execute(StringResources.GetString(295636), StringResources.GetString(295737), (MessageBoxButtons)IntConstants.GetFlag(72776), (MessageBoxIcon)IntConstants.GetFlag(72780), (MessageBoxDefaultButton)IntConstants.GetFlag(72784));
                Cedar.Invoke(inputBox);
                return;
            }

            // reinitialize is computed before any cell is written, from connection and
            // firearmField1's text, and is only consulted after a successful save on the
            // IsExistingRecord path, where it triggers InitializeHandlers.
            bool reinitialize = InstanceHolder057.Invoke(connection, FormNameReader.Invoke(firearmField1));

            // Each call writes one control's text into firearmTable; the first number selects the
            // row through IntConstants and the second the column name through StringResources, as
            // SetRowValue shows.
            SetRowValue(firearmTable, 72788, 11050, FormNameReader.Invoke(firearmField2));
            SetRowValue(firearmTable, 72792, 49592, FormNameReader.Invoke(firearmField3));
            SetRowValue(firearmTable, 72796, 11075, FormNameReader.Invoke(firearmField4));
            SetRowValue(firearmTable, 72800, 11086, FormNameReader.Invoke(firearmField5));
            SetRowValue(firearmTable, 72804, 11111, FormNameReader.Invoke(firearmField1));
            SetRowValue(firearmTable, 72808, 11134, FormNameReader.Invoke(firearmField6));
            SetRowValue(firearmTable, 72812, 11159, FormNameReader.Invoke(firearmField7));
            SetRowValue(firearmTable, 72816, 32678, FormNameReader.Invoke(firearmField8));

            // Only one of the two field groups is written: standard fields go into firearmTable
            // and alternate fields into alternateTable, except alternateOption, which still goes
            // into firearmTable under column key 11358, the same key standardOption uses.
            if (!useAlternateFields)
            {
                SetRowValue(firearmTable, 72820, 11949, FormNameReader.Invoke(standardField1));
                SetRowValue(firearmTable, 72824, 12001, FormNameReader.Invoke(standardField2));
                SetRowValue(firearmTable, 72828, 11972, FormNameReader.Invoke(standardField3));
                SetRowValue(firearmTable, 72832, 12030, FormNameReader.Invoke(standardField4));
                SetRowValue(firearmTable, 72836, 12053, FormNameReader.Invoke(standardField5));
                SetRowValue(firearmTable, 72840, 12078, FormNameReader.Invoke(standardField6));
                SetRowValue(firearmTable, 72844, 49634, FormNameReader.Invoke(standardField7));
                SetRowValue(firearmTable, 72848, 49655, FormNameReader.Invoke(standardField8));
                SetRowValue(firearmTable, 72852, 11358, ValueReader.Invoke(standardOption));
            }
            else
            {
                SetRowValue(alternateTable, 72856, 294558, FormNameReader.Invoke(alternateField1));
                SetRowValue(alternateTable, 72860, 86095, FormNameReader.Invoke(alternateField2));
                SetRowValue(alternateTable, 72864, 11692, FormNameReader.Invoke(alternateField3));
                SetRowValue(alternateTable, 72868, 11701, FormNameReader.Invoke(alternateField4));
                SetRowValue(alternateTable, 72872, 294579, FormNameReader.Invoke(alternateField5));
                SetRowValue(alternateTable, 72876, 294600, FormNameReader.Invoke(alternateField6));
                SetRowValue(alternateTable, 72880, 294615, FormNameReader.Invoke(alternateField7));
                SetRowValue(firearmTable, 72884, 11358, ValueReader.Invoke(alternateOption));
                // Once its cells are set, alternateTable gets the same StaticHolder070 and
                // InstanceHolder1204 pair of calls that secondaryTable and firearmTable get below.
                StaticHolder070.Invoke(alternateTable, StringResources.GetString(295772));
                InstanceHolder1204.Invoke(alternateTable);
            }

            // Acquisition fields are written only when SingletonHolder0036 returns false for
            // acquisitionField1's text and useSecondaryTable is off; with useSecondaryTable on,
            // the else-if branch runs instead, and when both tests fail neither group is written.
            if (!SingletonHolder0036.Execute(FormNameReader.Invoke(acquisitionField1)) && !useSecondaryTable)
            {
                SetRowValue(firearmTable, 72888, 26368, FormNameReader.Invoke(acquisitionField1));
                SetRowValue(firearmTable, 72892, 26399, FormNameReader.Invoke(acquisitionField2));
                SetRowValue(firearmTable, 72896, 26436, FormNameReader.Invoke(acquisitionField3));
                SetRowValue(firearmTable, 72900, 26473, FormNameReader.Invoke(acquisitionField4));
                SetRowValue(firearmTable, 72904, 26504, FormNameReader.Invoke(acquisitionField5));
                SetRowValue(firearmTable, 72908, 26537, FormNameReader.Invoke(acquisitionField6));
                SetRowValue(firearmTable, 72912, 155843, FormNameReader.Invoke(acquisitionField7));
                SetRowValue(firearmTable, 72916, 26601, FormNameReader.Invoke(acquisitionField8));
                // acquisitionField9 is written only when SingletonHolder0036 returns false for its
                // text; otherwise its cell is left as it was.
                if (!SingletonHolder0036.Execute(FormNameReader.Invoke(acquisitionField9)))
                {
                    SetRowValue(firearmTable, 72920, 26566, FormNameReader.Invoke(acquisitionField9));
                }
                // acquisitionField10 needs both conditions: SingletonHolder0922 must return true
                // and SingletonHolder0036 must return false for its text.
                if (SingletonHolder0922.Execute())
                {
                    if (!SingletonHolder0036.Execute(FormNameReader.Invoke(acquisitionField10)))
                    {
                        SetRowValue(firearmTable, 72924, 25650, FormNameReader.Invoke(acquisitionField10));
                    }
                }
                SetRowValue(firearmTable, 72928, 26316, ValueReader.Invoke(acquisitionOption));
            }
            else if (useSecondaryTable)
            {
                // secondaryField1 goes into firearmTable under column key 26368, the column
                // acquisitionField1 fills in the other branch, while the rest of this group goes
                // into secondaryTable.
                SetRowValue(firearmTable, 72932, 26368, FormNameReader.Invoke(secondaryField1));
                SetRowValue(secondaryTable, 72936, 294805, FormNameReader.Invoke(secondaryField2));
                SetRowValue(secondaryTable, 72940, 294830, FormNameReader.Invoke(secondaryField3));
                SetRowValue(secondaryTable, 72944, 294851, FormNameReader.Invoke(secondaryField4));
                SetRowValue(secondaryTable, 72948, 294874, FormNameReader.Invoke(secondaryField5));
                SetRowValue(secondaryTable, 72952, 294901, FormNameReader.Invoke(secondaryField6));
                SetRowValue(secondaryTable, 72956, 294934, FormNameReader.Invoke(secondaryField7));
                SetRowValue(secondaryTable, 72960, 27382, FormNameReader.Invoke(secondaryField8));
                StaticHolder070.Invoke(secondaryTable, StringResources.GetString(295811));
                InstanceHolder1204.Invoke(secondaryTable);
            }

            // selectedId is stored and the column under key 155889 is set to DBNull.Value on every
            // path past the two early returns, even when ValidateInput then fails.
            SetRowValue(firearmTable, 72964, 34169, selectedId);
            SetRowValue(firearmTable, 72968, 155889, DBNull.Value);
            StaticHolder070.Invoke(firearmTable, StringResources.GetString(26155));
            InstanceHolder1204.Invoke(firearmTable);

            // When ValidateInput returns false this method does nothing more: the tables are
            // filled, but nothing is passed to StaticHolder096 or Nerine and no alert is shown
            // here.
            if (ValidateInput())
            {
                if (!IsExistingRecord())
                {
                    // For a record IsExistingRecord reports as absent, Pebble sets one cell of a
                    // firearmTable row to DBNull.Value, InstanceHolder1204 runs again, and a row
                    // of firearmTable goes to Nerine with connection and a resource string.
                    Pebble.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(firearmTable), IntConstants.GetFlag(72972)), IntConstants.GetFlag(72976), DBNull.Value);
                    InstanceHolder1204.Invoke(firearmTable);
                    Nerine.Invoke(connection, InstanceHolder044.Invoke(InstanceHolder713.Invoke(firearmTable), IntConstants.GetFlag(72980)), StringResources.GetString(11045));
                    // alertCounter grows before each alert and is passed with the message to
                    // InstanceHolder0654, whose result goes to SelfHolder008.
                    alertCounter += IntConstants.GetFlag(72984);
                    SelfHolder008.Invoke(InstanceHolder0654.Execute(StringResources.GetString(295846), alertCounter, IntConstants.GetFlag(72988), IntConstants.GetFlag(72992), (eDesktopAlertColor)IntConstants.GetFlag(72996), (eAlertPosition)IntConstants.GetFlag(73000)));
                    ResetFormValues();
                    RefreshFirearmList();
                    InstanceHolder0144.Invoke(ActionButton, IntConstants.GetFlag(73004) != 0);
                    RefreshOpenForms();
                    return;
                }

                // Everything below runs only when StaticHolder096 returns true for firearmTable;
                // the later StaticHolder096 calls for alternateTable and secondaryTable have their
                // return values discarded.
                if (StaticHolder096.Invoke(connection, firearmTable, IntConstants.GetFlag(73008) != 0))
                {
                    if (useAlternateFields)
                    {
                        // The column under key 21088 receives the value Pine returns for
                        // connection and selectedId before alternateTable is passed on.
                        SetRowValue(alternateTable, 73012, 21088, Pine.Invoke(connection, selectedId));
                        InstanceHolder1204.Invoke(alternateTable);
                        StaticHolder096.Invoke(connection, alternateTable, IntConstants.GetFlag(73016) != 0);
                    }
                    if (useSecondaryTable)
                    {
                        SetRowValue(secondaryTable, 73020, 21088, Pine.Invoke(connection, selectedId));
                        InstanceHolder1204.Invoke(secondaryTable);
                        StaticHolder096.Invoke(connection, secondaryTable, IntConstants.GetFlag(73024) != 0);
                    }

                    // historyTable comes from SingletonHolder141; historyRow from
                    // SingletonHolder1035 is passed with historyTable's rows to
                    // SingletonHolder1025 before the history cells are set.
                    DataTable historyTable = SingletonHolder141.Invoke(connection, StringResources.GetString(295935), IntConstants.GetFlag(73028), IntConstants.GetFlag(73032), "", "", "", IntConstants.GetFlag(73036) != 0);
                    DataRow historyRow = SingletonHolder1035.Invoke(historyTable);
                    SingletonHolder1025.Invoke(InstanceHolder713.Invoke(historyTable), historyRow, IntConstants.GetFlag(73040));
                    StaticHolder070.Invoke(historyTable, StringResources.GetString(296085));
                    // userLists comes from DataRowLoader for user_id; one element of one of its
                    // lists goes through InstanceHolder382 and SelfHolder009 to become the value
                    // for column key 30700.
                    List<string>[] userLists = DataRowLoader.Invoke(connection, user_id);
                    SetRowValue(historyTable, 73044, 30700, SelfHolder009.Invoke(connection, InstanceHolder382.Invoke(userLists[IntConstants.GetFlag(73048)], IntConstants.GetFlag(73052))));
                    // This cell joins resource strings, a value derived from firearmTable's column
                    // under key 11086, and inputBox's text through SingletonHolder0873.
                    SetRowValue(historyTable, 73056, 296122, SingletonHolder0873.Execute(StringResources.GetString(296147), StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(firearmTable), IntConstants.GetFlag(73060)), StringResources.GetString(11086))), StringResources.GetString(296172), FormNameReader.Invoke(inputBox)));
                    SetRowValue(historyTable, 73064, 296191, SingletonHolder0765.Execute());
                    // SingletonHolder078 takes selectedId by ref, so it can change selectedId
                    // before the next line writes it under key 21088.
                    SetRowValue(historyTable, 73068, 296214, SingletonHolder1113.Execute(StringResources.GetString(296243), SingletonHolder078.Execute(ref selectedId), StringResources.GetString(296274)));
                    SetRowValue(historyTable, 73072, 21088, selectedId);
                    StaticHolder096.Invoke(connection, historyTable, IntConstants.GetFlag(73076) != 0);
                    // InstanceHolder1384 receives connection and selectedId after historyTable is
                    // passed on, and before InitializeHandlers and the alert.
                    InstanceHolder1384.Invoke(connection, selectedId);

                    if (reinitialize)
                    {
                        InitializeHandlers();
                    }

                    alertCounter += IntConstants.GetFlag(73080);
                    SelfHolder008.Invoke(InstanceHolder0654.Execute(SingletonHolder1113.Execute(StringResources.GetString(296243), SingletonHolder078.Execute(ref selectedId), StringResources.GetString(296309)), alertCounter, IntConstants.GetFlag(73084), IntConstants.GetFlag(73088), (eDesktopAlertColor)IntConstants.GetFlag(73092), (eAlertPosition)IntConstants.GetFlag(73096)));
                    ResetFormValues();
                    RefreshFirearmList();
                    InstanceHolder0144.Invoke(ActionButton, IntConstants.GetFlag(73100) != 0);
                    RefreshOpenForms();
                    return;
                }

                // Reached when ValidateInput passes, IsExistingRecord is true and StaticHolder096
                // returns false for firearmTable: an alert is shown, but ResetFormValues,
                // RefreshFirearmList and RefreshOpenForms are not called.
                alertCounter += IntConstants.GetFlag(73104);
                SelfHolder008.Invoke(InstanceHolder0654.Execute(SingletonHolder1113.Execute(StringResources.GetString(296243), SingletonHolder078.Execute(ref selectedId), StringResources.GetString(296370)), alertCounter, IntConstants.GetFlag(73108), IntConstants.GetFlag(73112), (eDesktopAlertColor)IntConstants.GetFlag(73116), (eAlertPosition)IntConstants.GetFlag(73120)));
            }
        }

        /// <summary>
        /// Both keys are indirections: rowKey goes through IntConstants.GetFlag to pick the item
        /// InstanceHolder044 returns from the collection InstanceHolder713 gives for the table, and
        /// columnKey goes through StringResources.GetString to name the column; for example
        /// SetRowValue(firearmTable, 72964, 34169, selectedId) uses GetFlag(72964) and
        /// GetString(34169). Being static, it touches only the table passed in.
        /// </summary>
        private static void SetRowValue(DataTable table, int rowKey, int columnKey, object value)
        {
            SingletonHolder1443.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(table), IntConstants.GetFlag(rowKey)), StringResources.GetString(columnKey), value);
        }
    }
}
