/*
 * When validation passes, copies rows of acquireTable into inventoryTable one at a time, starting
 * at a configured index. Each row gets values from the form controls, one column copied from the
 * same row of acquireTable, columns read from fixed rows of a second table, and true/false flags
 * set from configuration. All rows are saved through acquisitionLog in one call after the loop.
 * Only then are the tables reloaded, the buttons and fields reset, and the next assembly number
 * shown.
 */
using System;
using System.Windows.Forms;
using DataAccess;

namespace TelvoLio.AssemblyAcquire
{
    public partial class AcquireUC : UserControl
    {
        private void HandleAcquireClick(object sender, EventArgs e)
        {
            if (ValidateAndAlert())
            {
                // Runs once before the loop, so each copied row sees the same selection.
                GetSelectedFirearm();
                int index = ConfigValues.GetInt(51940);
                // The bound is computed again from acquireTable on every pass. The step added at
                // the end of the loop must be positive, or index never reaches the bound.
                while (index < SingletonHolder010.Invoke(Singleton023.Invoke(acquireTable)))
                {
                    // Called with the current index before any cell is written. Every write below
                    // addresses the inventoryTable row at that same index.
                    SingletonHolder107.Invoke(Singleton023.Invoke(inventoryTable), SingletonHolder0132.Invoke(inventoryTable), index);

                    // Captures index, so each call writes into the row for the current pass.
                    void SetCell(string column, object value) =>
                        SingletonHolder0072.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(inventoryTable), index), column, value);

                    // Reads from the table returned for this control, not from acquireTable. Its
                    // row numbers come from configuration, so every pass reads the same rows.
                    object Lookup(int lookupRow, string column) =>
                        InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(InstanceHolder006.Call(this)), lookupRow), column));

                    SetCell(ResourceStrings.GetString(7472), ConfigValues.GetInt(51944));
                    SetCell(ResourceStrings.GetString(9639), Singleton045.Invoke(SingletonHolder126.Invoke(modelCombo)));
                    SetCell(ResourceStrings.GetString(9664), Singleton045.Invoke(SingletonHolder126.Invoke(fifthFirearmCombo)));
                    SetCell(ResourceStrings.GetString(150909), Singleton045.Invoke(SingletonHolder126.Invoke(eighthFirearmBox)));
                    SetCell(ResourceStrings.GetString(9681), Singleton045.Invoke(SingletonHolder126.Invoke(finishCombo)));
                    // The only value taken from the current acquireTable row. The column name is
                    // used both as the source and as the target.
                    SetCell(ResourceStrings.GetString(9692), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(acquireTable), index), ResourceStrings.GetString(9692))));
                    // Unlike the other combo values, this one is stored without the Singleton045
                    // wrapping.
                    SetCell(ResourceStrings.GetString(9717), SingletonHolder126.Invoke(barrelCombo));
                    SetCell(ResourceStrings.GetString(9740), Singleton045.Invoke(SingletonHolder126.Invoke(calibreCombo)));
                    SetCell(ResourceStrings.GetString(9765), Singleton045.Invoke(SingletonHolder126.Invoke(fifthFirearmBox)));
                    // This column is written only when StringChecker returns false for
                    // firstFirearmBox. Otherwise the row keeps whatever that column already holds.
                    if (!StringChecker.Call(SingletonHolder126.Invoke(firstFirearmBox)))
                    {
                        SetCell(ResourceStrings.GetString(9788), SingletonHolder63.Invoke(Singleton045.Invoke(SingletonHolder126.Invoke(firstFirearmBox))));
                    }
                    SetCell(ResourceStrings.GetString(13678), Lookup(ConfigValues.GetInt(51948), ResourceStrings.GetString(13678)));
                    SetCell(ResourceStrings.GetString(9820), Lookup(ConfigValues.GetInt(51952), ResourceStrings.GetString(9820)));
                    SetCell(ResourceStrings.GetString(9843), Lookup(ConfigValues.GetInt(51956), ResourceStrings.GetString(9843)));
                    SetCell(ResourceStrings.GetString(9872), Lookup(ConfigValues.GetInt(51960), ResourceStrings.GetString(9872)));
                    SetCell(ResourceStrings.GetString(9901), Lookup(ConfigValues.GetInt(51964), ResourceStrings.GetString(9901)));
                    SetCell(ResourceStrings.GetString(9924), Lookup(ConfigValues.GetInt(51968), ResourceStrings.GetString(9924)));
                    SetCell(ResourceStrings.GetString(9949), Lookup(ConfigValues.GetInt(51972), ResourceStrings.GetString(9949)));
                    SetCell(ResourceStrings.GetString(9970), Lookup(ConfigValues.GetInt(51976), ResourceStrings.GetString(9970)));
                    SetCell(ResourceStrings.GetString(9991), Lookup(ConfigValues.GetInt(51980), ResourceStrings.GetString(9991)));
                    SetCell(ResourceStrings.GetString(7947), Lookup(ConfigValues.GetInt(51984), ResourceStrings.GetString(7947)));
                    SetCell(ResourceStrings.GetString(45784), SingletonHolder0252.Call());
                    // A configured integer becomes a flag: any nonzero value gives true, and zero
                    // gives false.
                    SetCell(ResourceStrings.GetString(10014), ConfigValues.GetInt(51988) != 0);
                    SetCell(ResourceStrings.GetString(10029), ConfigValues.GetInt(51992) != 0);
                    SetCell(ResourceStrings.GetString(10052), ConfigValues.GetInt(51996) != 0);
                    SetCell(ResourceStrings.GetString(10069), ConfigValues.GetInt(52000) != 0);
                    // Reads the same column name as the lookup above, but from a different
                    // configured row, and stores it under another column.
                    SetCell(ResourceStrings.GetString(43090), Lookup(ConfigValues.GetInt(52004), ResourceStrings.GetString(13678)));
                    SetCell(ResourceStrings.GetString(45824), ConfigValues.GetInt(52008) != 0);
                    SetCell(ResourceStrings.GetString(45833), ConfigValues.GetInt(52012) != 0);
                    SetCell(ResourceStrings.GetString(45848), ConfigValues.GetInt(52016) != 0);
                    SetCell(ResourceStrings.GetString(45859), ConfigValues.GetInt(52020) != 0);
                    // Applied only after all cells of the row have been set.
                    SingletonHolder1083.Invoke(inventoryTable);
                    index += ConfigValues.GetInt(52024);
                }

                // Saves every row built by the loop at once. The reloads below come after this
                // call, so they run after the save.
                acquisitionLog.Save(inventoryTable);
                LoadAcquireTable();
                SharedHolder78.Invoke(assembliesGrid);
                // Picks the ClearFields argument by comparing a value from firstFirearmBox against
                // a configured threshold.
                if (SingletonHolder36.Invoke(firstFirearmBox) > ConfigValues.GetInt(52028))
                {
                    ClearFields(ConfigValues.GetInt(52032) != 0);
                }
                else
                {
                    ClearFields(ConfigValues.GetInt(52036) != 0);
                }
                SingletonHolder082.Invoke(buttonAddFirearm, ConfigValues.GetInt(52040) != 0);
                SingletonHolder082.Invoke(secondButton, ConfigValues.GetInt(52044) != 0);
                SingletonHolder0442.Invoke(serialNumberValidator);
                // Filled only after the save and the reload of acquireTable.
                InstanceHolder038.Invoke(acquiredSummaryBox, GetNextAssemblyNumber());
                LoadVendorTable();
                LoadInventoryTable();
            }
        }
    }
}
