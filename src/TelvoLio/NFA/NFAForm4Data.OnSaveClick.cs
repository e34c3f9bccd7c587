/*
 * Handles a click by filling the form's controls from two database queries and then adding typed
 * columns and one new row to additionalInfoTable. The query results are stored in the fields
 * resultTable and infoTableCache, and every later step reads those fields, so both queries must
 * run first. Field values taken from rows of resultTable fill the name, tax, value, ratio,
 * quantity and rate boxes. The source, target and remarks boxes are set only when infoTableCache
 * has enough rows, and a third query on userSettings runs only when one of its row values passes a
 * check.
 */
using System;
using System.Data;
using App.Singletons;

namespace TelvoLio.NFA
{
    public partial class NFAForm4Data : DevComponents.DotNetBar.Office2007Form
    {
        private void OnSaveClick(object sender, EventArgs e)
        {
            Marker143.Invoke(filterComboBox, Constants.Get(11332) != 0);
            // Both tables are read many times below, so these assignments must come before any of
            // those reads. If either query returns fewer rows than the indexes used below, the row
            // lookups get nothing to read.
            resultTable = SingletonHolder1253.Invoke(database, nfaId);
            infoTableCache = CommandBuilder.Invoke(database, ResourceStrings.Get(8931), nfaId, Constants.Get(11336), "", "", "", Constants.Get(11340) != 0);
            SingletonHolder0632.Invoke(referenceTextBox, Constants.Get(11344) != 0);

            // If anything in this block throws, for example the database read, the catch still
            // fills dueTextBox with ResponsiblePersonName, so the box is never left unset by a
            // failure here.
            try
            {
                TelvoLio.Controls.TextBoxBase targetBox = dueTextBox;
                string text;
                // The value under key 29631 is read twice, once for the test and once for use.
                // When SingletonHolder1373 returns true, ResponsiblePersonName is used in place of
                // the stored value.
                if (SingletonHolder1373.Execute(ValueReader.Invoke(database, ResourceStrings.Get(29631))))
                {
                    text = ResponsiblePersonName;
                }
                else
                {
                    text = ValueReader.Invoke(database, ResourceStrings.Get(29631));
                }
                TextSetter.Invoke(targetBox, text);
            }
            catch
            {
                TextSetter.Invoke(dueTextBox, ResponsiblePersonName);
            }

            SingletonHolder081.Invoke(dateInput, SingletonHolder1352.Execute());

            DevComponents.DotNetBar.Controls.TextBoxX nameBox = nameTextBox;
            // The array size and every slot index come from constants. Field values from
            // resultTable take turns with resource string 1196, which sits between each pair of
            // values. The four-value list is then combined by Marker031 into the one text of
            // nameTextBox.
            string[] lines = new string[Constants.Get(11348)];
            lines[Constants.Get(11352)] = SingletonHolder0303.Invoke(Marker055.Invoke(SingletonHolder114.Invoke(
                SingletonHolder1213.Invoke(TableRows.Invoke(resultTable), Constants.Get(11356)), ResourceStrings.Get(29670))));
            lines[Constants.Get(11360)] = ResourceStrings.Get(1196);
            lines[Constants.Get(11364)] = SingletonHolder0303.Invoke(Marker055.Invoke(SingletonHolder114.Invoke(
                SingletonHolder1213.Invoke(TableRows.Invoke(resultTable), Constants.Get(11368)), ResourceStrings.Get(29697))));
            lines[Constants.Get(11372)] = ResourceStrings.Get(1196);
            lines[Constants.Get(11376)] = SingletonHolder0303.Invoke(Marker055.Invoke(SingletonHolder114.Invoke(
                SingletonHolder1213.Invoke(TableRows.Invoke(resultTable), Constants.Get(11380)), ResourceStrings.Get(29726))));
            lines[Constants.Get(11384)] = ResourceStrings.Get(1196);
            lines[Constants.Get(11388)] = SingletonHolder0303.Invoke(Marker055.Invoke(SingletonHolder114.Invoke(
                SingletonHolder1213.Invoke(TableRows.Invoke(resultTable), Constants.Get(11392)), ResourceStrings.Get(29751))));
            TextSetter.Invoke(nameBox, Marker031.Execute(lines));

            // Each of these boxes takes a single column value from a row of resultTable and goes
            // through the same SingletonHolder0303, Marker055 and SingletonHolder114 chain used
            // for the name parts.
            TextSetter.Invoke(taxTextBox, SingletonHolder0303.Invoke(Marker055.Invoke(SingletonHolder114.Invoke(
                SingletonHolder1213.Invoke(TableRows.Invoke(resultTable), Constants.Get(11396)), ResourceStrings.Get(29766)))));
            TextSetter.Invoke(valueTextBox, SingletonHolder0303.Invoke(Marker055.Invoke(SingletonHolder114.Invoke(
                SingletonHolder1213.Invoke(TableRows.Invoke(resultTable), Constants.Get(11400)), ResourceStrings.Get(29823)))));
            TextSetter.Invoke(ratioTextBox, SingletonHolder0303.Invoke(Marker055.Invoke(SingletonHolder114.Invoke(
                SingletonHolder1213.Invoke(TableRows.Invoke(resultTable), Constants.Get(11404)), ResourceStrings.Get(29838)))));
            TextSetter.Invoke(quantityTextBox, SingletonHolder0303.Invoke(Marker055.Invoke(SingletonHolder114.Invoke(
                SingletonHolder1213.Invoke(TableRows.Invoke(resultTable), Constants.Get(11408)), ResourceStrings.Get(29857)))));
            TextSetter.Invoke(rateTextBox, SingletonHolder0303.Invoke(Marker055.Invoke(SingletonHolder114.Invoke(
                SingletonHolder1213.Invoke(TableRows.Invoke(resultTable), Constants.Get(11412)), ResourceStrings.Get(29874)))));

            // The value passed to filterComboBox is taken from rateTextBox, so this call has to
            // come after the rate text is set above.
            SingletonHolder0192.Invoke(filterComboBox, SingletonHolder075.Invoke(rateTextBox));
            SingletonHolder1183.Invoke(filterComboBox);

            // When infoTableCache has no more rows than the threshold, the source, target and
            // remarks boxes and the related-table lookup are skipped, and they keep their earlier
            // contents.
            if (RowCounter.Invoke(TableRows.Invoke(infoTableCache)) > Constants.Get(11416))
            {
                TextSetter.Invoke(sourceTextBox, Marker055.Invoke(SingletonHolder114.Invoke(
                    SingletonHolder1213.Invoke(TableRows.Invoke(infoTableCache), Constants.Get(11420)), ResourceStrings.Get(12829))));
                TextSetter.Invoke(targetTextBox, Marker055.Invoke(SingletonHolder114.Invoke(
                    SingletonHolder1213.Invoke(TableRows.Invoke(infoTableCache), Constants.Get(11424)), ResourceStrings.Get(12907))));
                TextSetter.Invoke(remarksTextBox, Marker055.Invoke(SingletonHolder114.Invoke(
                    SingletonHolder1213.Invoke(TableRows.Invoke(infoTableCache), Constants.Get(11428)), ResourceStrings.Get(12989))));

                // The value in column 13862 decides whether the related lookup runs. The same
                // value, passed through SingletonHolder0213, becomes the second argument to
                // userSettings.GetTable.
                if (!SingletonHolder1373.Execute(Marker055.Invoke(SingletonHolder114.Invoke(
                    SingletonHolder1213.Invoke(TableRows.Invoke(infoTableCache), Constants.Get(11432)), ResourceStrings.Get(13862)))))
                {
                    DataTable relatedTable = userSettings.GetTable(
                        ResourceStrings.Get(29895),
                        SingletonHolder0213.Execute(SingletonHolder114.Invoke(
                            SingletonHolder1213.Invoke(TableRows.Invoke(infoTableCache), Constants.Get(11436)), ResourceStrings.Get(13862))),
                        Constants.Get(11440), "", "");

                    // Both branches call Marker143 on filterComboBox, each with its own
                    // constant-based flag. Only the branch with enough related rows also hands
                    // filterComboBox a value from the related table first.
                    if (RowCounter.Invoke(TableRows.Invoke(relatedTable)) > Constants.Get(11444))
                    {
                        SingletonHolder038.Invoke(filterComboBox, SingletonHolder114.Invoke(
                            SingletonHolder1213.Invoke(TableRows.Invoke(relatedTable), Constants.Get(11448)), ResourceStrings.Get(13862)));
                        Marker143.Invoke(filterComboBox, Constants.Get(11452) != 0);
                    }
                    else
                    {
                        Marker143.Invoke(filterComboBox, Constants.Get(11456) != 0);
                    }
                }
            }

            // These 26 keys each become a string-typed column. Keys 12829, 12907 and 12989 are the
            // same column names read from infoTableCache above.
            int[] textColumnKeys =
            {
                30006, 9369, 9107, 9118, 9281, 30027, 30040, 30057, 30104, 30133,
                30156, 30173, 30194, 30209, 30226, 30239, 30254, 12556, 9864, 9288,
                12677, 12757, 9337, 12829, 12907, 12989
            };
            foreach (int key in textColumnKeys)
            {
                ColumnDefinitions.Invoke(SingletonHolder0232.Invoke(additionalInfoTable),
                    SingletonHolder0683.Execute(ResourceStrings.Get(key), SingletonHolder0263.Execute(typeof(string).TypeHandle)));
            }
            // Column 13862 is added last and is the only one typed as int, matching the column
            // used as the lookup key above.
            ColumnDefinitions.Invoke(SingletonHolder0232.Invoke(additionalInfoTable),
                SingletonHolder0683.Execute(ResourceStrings.Get(13862), SingletonHolder0263.Execute(typeof(int).TypeHandle)));

            // The row is created after all 27 columns are defined, so it has every column. It is
            // then handed with a constant to a helper on the row collection, and the table is
            // passed to SingletonHolder0103.
            DataRow newRow = SingletonHolder020.Invoke(additionalInfoTable);
            SingletonHolder0182.Invoke(TableRows.Invoke(additionalInfoTable), newRow, Constants.Get(11460));
            SingletonHolder0103.Invoke(additionalInfoTable);
        }
    }
}
