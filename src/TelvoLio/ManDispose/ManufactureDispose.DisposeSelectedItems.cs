/*
 * Disposes rows of the result grid, either every row or only the selected ones. Each chosen row's
 * order text is split into parts that build a filter over the reference table. The row's cells,
 * four values taken from a combo or a cell, the date input and the first matching reference row
 * are written into a new cacheTable row. When a check comparing a text built from that match with
 * one built from a header row holds, a detailTable row is added as well. Once cacheTable is saved
 * through dataAccess, further processing, export, detail saving or report export, a count alert
 * and a reset of tables and controls follow; a failed save or an unmatched row goes through
 * ShowFailureAndReset instead.
 */
using System;
using System.Data;
using DataAccess;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.ManDispose
{
    public partial class ManufactureDispose : OfficeForm
    {
        /// <summary>
        /// Both branches work in two passes over the same rows. The first pass only reads order
        /// text and can end the call with an alert before anything is written. The second pass
        /// fills cacheTable and sometimes detailTable. The branch is chosen by whether
        /// SharedHolder16 returns zero for the grid's SingletonHolder125 collection.
        /// </summary>
        private void DisposeSelectedItems()
        {
            // Both tables are loaded once per call. referenceTable is searched with a filter built
            // for each row, and headerTable is only read, through headerRows at configured
            // positions.
            DataTable referenceTable = dataAccess.LoadReferenceTable();
            DataTable headerTable = dataAccess.LoadHeaderTable();
            // The four values are overwritten for each row. Each one takes its combo's text when
            // StringChecker.Call returns false for that text; otherwise it takes the grid cell of
            // the matching column.
            string thirdValue = string.Empty;
            string secondValue = string.Empty;
            string firstValue = string.Empty;
            string fourthValue = string.Empty;
            // Only the selected-rows branch changes gridRowIndex, setting it to the grid index of
            // each selection in turn. The all-rows branch leaves it at its configured start, and
            // BuildReportTable later receives whichever value remains.
            int gridRowIndex = ConfigValues.GetInt(30236);
            // detailRowIndex moves only when a detail row is added. Detail positions therefore
            // count only the rows that passed the check, while cache positions follow k or r.
            int detailRowIndex = ConfigValues.GetInt(30240);
            // cacheRows and detailRows receive new rows at explicit positions; headerRows is only
            // read by index.
            var headerRows = Singleton023.Invoke(headerTable);
            var cacheRows = Singleton023.Invoke(cacheTable);
            var detailRows = Singleton023.Invoke(detailTable);
            // This is a local because SingletonHolder032.Call takes the date by ref.
            DateTime disposeDate;

            if (SharedHolder16.Invoke(SingletonHolder125.Invoke(resultGrid)) == 0)
            {
                // No selection: every row of the grid is disposed.
                string firstOrder = string.Empty;
                // Start and step both come from configuration. firstOrder is taken from the row
                // where j equals 0, so if j starts at 0 with three grid rows, row 0 sets
                // firstOrder and rows 1 and 2 are each tested against it.
                int j = ConfigValues.GetInt(30244);
                while (j < SingletonHolder090.Invoke(resultGrid))
                {
                    var orderCells = GridCellAccessor.Invoke(CellFormatter.Invoke(InstanceHolder062.Invoke(resultGrid), j));
                    string orderText = InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(orderCells, ResourceStrings.GetString(45682))));
                    if (j == 0)
                    {
                        firstOrder = orderText;
                    }

                    // When this call returns true for firstOrder and the current order text, the
                    // alert shows and the method returns. Neither table has gained a row at that
                    // point, and SaveDisposals is never reached.
                    if (SingletonHolder1012.Call(firstOrder, orderText))
                    {
                        // alertId is a form field raised by a configured step before every alert
                        // raised in this class.
                        alertId += ConfigValues.GetInt(30248);
                        SingletonHolder1392.Call(ResourceStrings.GetString(92085), alertId, ConfigValues.GetInt(30252), ConfigValues.GetInt(30256), (eDesktopAlertColor)ConfigValues.GetInt(30260), (eAlertPosition)ConfigValues.GetInt(30264));
                        return;
                    }

                    j += ConfigValues.GetInt(30268);
                }

                // This second pass walks the same index range and writes one cacheTable row per
                // grid row, at position k of cacheRows.
                int k = ConfigValues.GetInt(30272);
                while (k < SingletonHolder090.Invoke(resultGrid))
                {
                    var cells = GridCellAccessor.Invoke(CellFormatter.Invoke(InstanceHolder062.Invoke(resultGrid), k));
                    secondValue = !StringChecker.Call(SingletonHolder126.Invoke(secondSelectCombo)) ? SingletonHolder126.Invoke(secondSelectCombo) : InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(9788))));
                    // Unlike the other three, the combo text here comes through SingletonHolder113
                    // and InstanceHolder087 rather than SingletonHolder126.
                    thirdValue = !StringChecker.Call(InstanceHolder087.Invoke(SingletonHolder113.Invoke(thirdSelectCombo))) ? InstanceHolder087.Invoke(SingletonHolder113.Invoke(thirdSelectCombo)) : InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(9717))));
                    firstValue = !StringChecker.Call(SingletonHolder126.Invoke(firstSelectCombo)) ? SingletonHolder126.Invoke(firstSelectCombo) : InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(9765))));
                    fourthValue = !StringChecker.Call(SingletonHolder126.Invoke(fourthSelectCombo)) ? SingletonHolder126.Invoke(fourthSelectCombo) : InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(9740))));

                    // The order text is read again from this row, because the first pass kept only
                    // the first row's text.
                    string orderText = InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(45682))));
                    // Array length, slot and separator character all come from configuration.
                    char[] separators = new char[ConfigValues.GetInt(30276)];
                    separators[ConfigValues.GetInt(30280)] = (char)ConfigValues.GetInt(30284);
                    string[] parts = StringSplitter.Invoke(orderText, separators);
                    // Three parts, picked by configured indexes, are formatted into the filter.
                    // The order text must split into enough parts for the largest of those
                    // indexes, or indexing parts throws IndexOutOfRangeException.
                    string filter = InstanceHolder117.Call(ResourceStrings.GetString(92206), InstanceHolder087.Invoke(parts[ConfigValues.GetInt(30288)]), InstanceHolder087.Invoke(parts[ConfigValues.GetInt(30292)]), InstanceHolder087.Invoke(parts[ConfigValues.GetInt(30296)]));
                    // The matches[...] indexes below assume this lookup returned at least one row.
                    // An empty result stops the run before the cache row is inserted.
                    DataRow[] matches = ColumnExistsChecker.Invoke(referenceTable, filter);
                    if (matches.Length == 0)
                    {
                        // Cache rows placed by earlier iterations are never passed to
                        // SaveDisposals on this path.
                        ShowFailureAndReset();
                        return;
                    }

                    // The row SingletonHolder0132 yields for cacheTable is placed into cacheRows
                    // at k. cacheRow is then read back from that same position, so the writes
                    // below land on it.
                    SingletonHolder107.Invoke(cacheRows, SingletonHolder0132.Invoke(cacheTable), k);
                    DataRow cacheRow = SingletonHolder0282.Invoke(cacheRows, k);
                    // Every field write goes through SingletonHolder0072 as row, column name,
                    // value. Several cache columns share their ResourceStrings key with the grid
                    // column they copy from.
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(7472), SingletonHolder079.Call(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(7472)))));
                    // Three flag columns get booleans from configured integers: any nonzero value
                    // gives true, zero gives false.
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(10014), ConfigValues.GetInt(30300) != 0);
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(10029), ConfigValues.GetInt(30304) != 0);
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(10052), ConfigValues.GetInt(30308) != 0);
                    // This header field comes from the row of headerRows at a configured index.
                    // The detail row below fills two of its columns from the same header field.
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(9639), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30312)), ResourceStrings.GetString(30760))));
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(9692), InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(9692)))));
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(9681), InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(9681)))));
                    // This column keeps the raw grid cell. The combo-or-cell choice for the same
                    // column is stored separately, in the column set from fourthValue further
                    // down.
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(9740), InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(9740)))));
                    disposeDate = SingletonHolder0883.Invoke(dateInput);
                    // The cache date goes through SingletonHolder032 by ref. The detail row stores
                    // the dateInput value without it.
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(20740), SingletonHolder032.Call(ref disposeDate));
                    // These three fields come from the match row at a configured index, each at a
                    // configured column position. The third is also passed through TextConverter.
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(20786), InstanceHolder087.Invoke(SingletonHolder056.Invoke(matches[ConfigValues.GetInt(30316)], ConfigValues.GetInt(30320))));
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(20830), InstanceHolder087.Invoke(SingletonHolder056.Invoke(matches[ConfigValues.GetInt(30324)], ConfigValues.GetInt(30328))));
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(20872), TextConverter.Call(InstanceHolder087.Invoke(SingletonHolder056.Invoke(matches[ConfigValues.GetInt(30332)], ConfigValues.GetInt(30336)))));
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(20920), secondValue);
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(20979), thirdValue);
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(21021), firstValue);
                    // In this branch the code text is stored as read; the selected-rows branch
                    // passes it through Singleton045 first.
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(21081), SingletonHolder126.Invoke(codeTextBox));
                    // SingletonHolder0252.Call runs once per row, so each cache row holds its own
                    // call result.
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(21123), SingletonHolder0252.Call());
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(21175), ResourceStrings.GetString(40137));
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(45859), BoolConverter.Call(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(45859)))));
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(2154), fourthValue);
                    // SingletonHolder1083 runs on cacheTable after each row, and in the same way
                    // after each detail row.
                    SingletonHolder1083.Invoke(cacheTable);

                    // Two texts are built the same way and compared by SingletonHolder0272: one
                    // from the match row, one from the header field under key 1280. Each joins,
                    // through TextFormatter, SingletonHolder144 applied with two configured
                    // integers and Singleton002 applied to the field and its SingletonHolder036
                    // result minus a configured amount. A detail row is added only when this call
                    // returns true.
                    if (SingletonHolder0272.Call(
                        TextFormatter.Call(
                            SingletonHolder144.Invoke(InstanceHolder087.Invoke(SingletonHolder056.Invoke(matches[ConfigValues.GetInt(30340)], ConfigValues.GetInt(30344))), ConfigValues.GetInt(30348), ConfigValues.GetInt(30352)),
                            Singleton002.Invoke(InstanceHolder087.Invoke(SingletonHolder056.Invoke(matches[ConfigValues.GetInt(30356)], ConfigValues.GetInt(30360))), SingletonHolder036.Invoke(InstanceHolder087.Invoke(SingletonHolder056.Invoke(matches[ConfigValues.GetInt(30364)], ConfigValues.GetInt(30368)))) - ConfigValues.GetInt(30372))),
                        TextFormatter.Call(
                            SingletonHolder144.Invoke(InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30376)), ResourceStrings.GetString(1280))), ConfigValues.GetInt(30380), ConfigValues.GetInt(30384)),
                            Singleton002.Invoke(InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30388)), ResourceStrings.GetString(1280))), SingletonHolder036.Invoke(InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30392)), ResourceStrings.GetString(1280)))) - ConfigValues.GetInt(30396)))))
                    {
                        // The detail row goes at detailRowIndex, not at k, so rows that fail the
                        // check leave no gap in detailRows.
                        SingletonHolder107.Invoke(detailRows, SingletonHolder0132.Invoke(detailTable), detailRowIndex);
                        DataRow detailRow = SingletonHolder0282.Invoke(detailRows, detailRowIndex);
                        // The first detail column gets a configured integer, whereas the cache row
                        // copies the grid cell into its column with the same key.
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(7472), ConfigValues.GetInt(30400));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9639), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30404)), ResourceStrings.GetString(30760))));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9681), InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(9681)))));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9692), InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(9692)))));
                        // The detail row stores all four chosen values under the grid column keys,
                        // where the cache row used separate columns for three of them.
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9717), thirdValue);
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9740), fourthValue);
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9765), firstValue);
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9788), secondValue);
                        // This is the raw dateInput value, unlike the cache row's date, which
                        // passed through SingletonHolder032.
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(13678), SingletonHolder0883.Invoke(dateInput));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9820), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30408)), ResourceStrings.GetString(30760))));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9843), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30412)), ResourceStrings.GetString(92309))));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9872), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30416)), ResourceStrings.GetString(92332))));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9901), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30420)), ResourceStrings.GetString(92355))));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9924), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30424)), ResourceStrings.GetString(92372))));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9949), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30428)), ResourceStrings.GetString(92391))));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9970), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30432)), ResourceStrings.GetString(30787))));
                        // A fixed resource value and the form's selectedId mark every detail row
                        // added by this call.
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9991), ResourceStrings.GetString(45817));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(7947), selectedId);
                        SingletonHolder1083.Invoke(detailTable);
                        // This is the only place the detail position advances.
                        detailRowIndex += ConfigValues.GetInt(30436);
                    }

                    // The configured step decides which grid rows the second pass visits.
                    k += ConfigValues.GetInt(30440);
                }
            }
            else
            {
                // Only the selected rows are disposed.
                string firstOrder = string.Empty;
                int q;
                // q indexes the selection collection, not the grid. firstOrder comes from
                // selection entry 0, so the comparison follows selection order rather than grid
                // order.
                for (q = ConfigValues.GetInt(30444); q < SharedHolder16.Invoke(SingletonHolder125.Invoke(resultGrid)); q += ConfigValues.GetInt(30468))
                {
                    // SingletonHolder56 takes entry q of the selection, and SingletonHolder71
                    // turns it into the grid row index used to read cells.
                    int selectedIndex = SingletonHolder71.Invoke(SingletonHolder56.Invoke(SingletonHolder125.Invoke(resultGrid), q));
                    var orderCells = GridCellAccessor.Invoke(CellFormatter.Invoke(InstanceHolder062.Invoke(resultGrid), selectedIndex));
                    string orderText = InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(orderCells, ResourceStrings.GetString(45682))));
                    if (q == 0)
                    {
                        firstOrder = orderText;
                    }

                    // The same check as in the all-rows branch: a true result alerts and returns
                    // before any row is written.
                    if (SingletonHolder1012.Call(firstOrder, orderText))
                    {
                        alertId += ConfigValues.GetInt(30448);
                        SingletonHolder1392.Call(ResourceStrings.GetString(92406), alertId, ConfigValues.GetInt(30452), ConfigValues.GetInt(30456), (eDesktopAlertColor)ConfigValues.GetInt(30460), (eAlertPosition)ConfigValues.GetInt(30464));
                        return;
                    }
                }

                int r = ConfigValues.GetInt(30472);
                while (r < SharedHolder16.Invoke(SingletonHolder125.Invoke(resultGrid)))
                {
                    // After this loop gridRowIndex holds the grid index of the last selection
                    // processed. That value is what BuildReportTable receives.
                    gridRowIndex = SingletonHolder71.Invoke(SingletonHolder56.Invoke(SingletonHolder125.Invoke(resultGrid), r));
                    var cells = GridCellAccessor.Invoke(CellFormatter.Invoke(InstanceHolder062.Invoke(resultGrid), gridRowIndex));
                    // The same combo-or-cell choice as the all-rows branch, read here from the
                    // selected grid row.
                    secondValue = !StringChecker.Call(SingletonHolder126.Invoke(secondSelectCombo)) ? SingletonHolder126.Invoke(secondSelectCombo) : InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(9788))));
                    thirdValue = !StringChecker.Call(InstanceHolder087.Invoke(SingletonHolder113.Invoke(thirdSelectCombo))) ? InstanceHolder087.Invoke(SingletonHolder113.Invoke(thirdSelectCombo)) : InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(9717))));
                    firstValue = !StringChecker.Call(SingletonHolder126.Invoke(firstSelectCombo)) ? SingletonHolder126.Invoke(firstSelectCombo) : InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(9765))));
                    fourthValue = !StringChecker.Call(SingletonHolder126.Invoke(fourthSelectCombo)) ? SingletonHolder126.Invoke(fourthSelectCombo) : InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(9740))));

                    string orderText = InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(45682))));
                    char[] separators = new char[ConfigValues.GetInt(30476)];
                    separators[ConfigValues.GetInt(30480)] = (char)ConfigValues.GetInt(30484);
                    // The split and filter follow the same configured rules as the all-rows
                    // branch, with the same requirement on the number of parts.
                    string[] parts = StringSplitter.Invoke(orderText, separators);
                    string filter = InstanceHolder117.Call(ResourceStrings.GetString(92206), InstanceHolder087.Invoke(parts[ConfigValues.GetInt(30488)]), InstanceHolder087.Invoke(parts[ConfigValues.GetInt(30492)]), InstanceHolder087.Invoke(parts[ConfigValues.GetInt(30496)]));
                    DataRow[] matches = ColumnExistsChecker.Invoke(referenceTable, filter);
                    if (matches.Length == 0)
                    {
                        // Rows already placed for earlier selections are dropped from this run's
                        // save just as in the all-rows branch.
                        ShowFailureAndReset();
                        return;
                    }

                    // The cache row is placed at r, its position in the selection. cacheRows is
                    // therefore filled in selection order, whatever the grid indexes are.
                    SingletonHolder107.Invoke(cacheRows, SingletonHolder0132.Invoke(cacheTable), r);
                    DataRow cacheRow = SingletonHolder0282.Invoke(cacheRows, r);
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(7472), SingletonHolder079.Call(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(7472)))));
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(10014), ConfigValues.GetInt(30500) != 0);
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(10029), ConfigValues.GetInt(30504) != 0);
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(10052), ConfigValues.GetInt(30508) != 0);
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(9639), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30512)), ResourceStrings.GetString(30760))));
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(9692), InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(9692)))));
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(9681), InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(9681)))));
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(9740), InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(9740)))));
                    disposeDate = SingletonHolder0883.Invoke(dateInput);
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(20740), SingletonHolder032.Call(ref disposeDate));
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(20786), InstanceHolder087.Invoke(SingletonHolder056.Invoke(matches[ConfigValues.GetInt(30516)], ConfigValues.GetInt(30520))));
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(20830), InstanceHolder087.Invoke(SingletonHolder056.Invoke(matches[ConfigValues.GetInt(30524)], ConfigValues.GetInt(30528))));
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(20872), TextConverter.Call(InstanceHolder087.Invoke(SingletonHolder056.Invoke(matches[ConfigValues.GetInt(30532)], ConfigValues.GetInt(30536)))));
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(20920), secondValue);
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(20979), thirdValue);
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(21021), firstValue);
                    // Here the code text passes through Singleton045 before it is stored.
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(21081), Singleton045.Invoke(SingletonHolder126.Invoke(codeTextBox)));
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(21123), SingletonHolder0252.Call());
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(21175), ResourceStrings.GetString(40137));
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(45859), BoolConverter.Call(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(45859)))));
                    SingletonHolder0072.Invoke(cacheRow, ResourceStrings.GetString(2154), fourthValue);
                    SingletonHolder1083.Invoke(cacheTable);

                    // The same comparison as in the all-rows branch, built from the same match and
                    // header fields.
                    if (SingletonHolder0272.Call(
                        TextFormatter.Call(
                            SingletonHolder144.Invoke(InstanceHolder087.Invoke(SingletonHolder056.Invoke(matches[ConfigValues.GetInt(30540)], ConfigValues.GetInt(30544))), ConfigValues.GetInt(30548), ConfigValues.GetInt(30552)),
                            Singleton002.Invoke(InstanceHolder087.Invoke(SingletonHolder056.Invoke(matches[ConfigValues.GetInt(30556)], ConfigValues.GetInt(30560))), SingletonHolder036.Invoke(InstanceHolder087.Invoke(SingletonHolder056.Invoke(matches[ConfigValues.GetInt(30564)], ConfigValues.GetInt(30568)))) - ConfigValues.GetInt(30572))),
                        TextFormatter.Call(
                            SingletonHolder144.Invoke(InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30576)), ResourceStrings.GetString(1280))), ConfigValues.GetInt(30580), ConfigValues.GetInt(30584)),
                            Singleton002.Invoke(InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30588)), ResourceStrings.GetString(1280))), SingletonHolder036.Invoke(InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30592)), ResourceStrings.GetString(1280)))) - ConfigValues.GetInt(30596)))))
                    {
                        // The detail row again goes at detailRowIndex, which this call shares with
                        // neither branch's row counter.
                        SingletonHolder107.Invoke(detailRows, SingletonHolder0132.Invoke(detailTable), detailRowIndex);
                        DataRow detailRow = SingletonHolder0282.Invoke(detailRows, detailRowIndex);
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(7472), ConfigValues.GetInt(30600));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9639), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30604)), ResourceStrings.GetString(30760))));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9681), InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(9681)))));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9692), InstanceHolder087.Invoke(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(cells, ResourceStrings.GetString(9692)))));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9717), thirdValue);
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9740), fourthValue);
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9765), firstValue);
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9788), secondValue);
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(13678), SingletonHolder0883.Invoke(dateInput));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9820), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30608)), ResourceStrings.GetString(30760))));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9843), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30612)), ResourceStrings.GetString(92309))));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9872), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30616)), ResourceStrings.GetString(92332))));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9901), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30620)), ResourceStrings.GetString(92355))));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9924), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30624)), ResourceStrings.GetString(92372))));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9949), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30628)), ResourceStrings.GetString(92391))));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9970), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(headerRows, ConfigValues.GetInt(30632)), ResourceStrings.GetString(30787))));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(9991), ResourceStrings.GetString(45817));
                        SingletonHolder0072.Invoke(detailRow, ResourceStrings.GetString(7947), selectedId);
                        SingletonHolder1083.Invoke(detailTable);
                        // As in the other branch, this is the only step that moves the detail
                        // position.
                        detailRowIndex += ConfigValues.GetInt(30636);
                    }

                    r += ConfigValues.GetInt(30640);
                }
            }

            // The result of SaveDisposals decides the whole tail of the method. On false, detail
            // rows built above are never saved, and the failure path resets everything.
            if (dataAccess.SaveDisposals(cacheTable))
            {
                // PrepareDisposals runs after every successful save. ProcessDisposals runs only
                // when SingletonHolder0013.Call returns true, and that call is made again before
                // dataAccess.Reset.
                PrepareDisposals();
                if (SingletonHolder0013.Call())
                {
                    ProcessDisposals();
                    // Export runs only when dataTable has more rows than a configured threshold.
                    // After it, dataTable and matchedTable each go through InstanceHolder083 and
                    // then SingletonHolder1083.
                    if (SingletonHolder010.Invoke(Singleton023.Invoke(dataTable)) > ConfigValues.GetInt(30644))
                    {
                        ExportDisposals();
                        InstanceHolder083.Invoke(dataTable);
                        SingletonHolder1083.Invoke(dataTable);
                        InstanceHolder083.Invoke(matchedTable);
                        SingletonHolder1083.Invoke(matchedTable);
                    }
                }

                // If more detail rows than the configured threshold were added, they are saved.
                // Otherwise cacheTable is exported with the report table built from gridRowIndex.
                // With a threshold of 0, two rows passing the check lead to SaveDetails, while
                // none passing leads to ExportTable.
                if (SingletonHolder010.Invoke(detailRows) > ConfigValues.GetInt(30648))
                {
                    dataAccess.SaveDetails(detailTable);
                    // BuildDisposeRecords needs both conditions: SingletonHolder31 true for
                    // fallbackRadio, and StringChecker.Call false for the osTypeCombo text.
                    if (SingletonHolder31.Invoke(fallbackRadio))
                    {
                        if (!StringChecker.Call(SingletonHolder126.Invoke(osTypeCombo)))
                        {
                            BuildDisposeRecords();
                        }
                    }
                }
                else
                {
                    queryBuilder.ExportTable(cacheTable, BuildReportTable(gridRowIndex), selectedId);
                }

                // MarkRowsDisposed runs before the count alert and before the tables are rebuilt.
                MarkRowsDisposed();
                alertId += ConfigValues.GetInt(30652);
                // The count is read from cacheRows before RebuildTables and ResetControls run. It
                // is boxed by ref and formatted with a resource string into the alert text.
                int savedCount = SingletonHolder010.Invoke(cacheRows);
                // The success and failure alerts are passed to DesktopAlertService. The
                // early-return alerts above only call SingletonHolder1392.
                DesktopAlertService.Invoke(SingletonHolder1392.Call(TextFormatter.Call(ByRefBox.Call(ref savedCount), ResourceStrings.GetString(92533)), alertId, ConfigValues.GetInt(30656), ConfigValues.GetInt(30660), (eDesktopAlertColor)ConfigValues.GetInt(30664), (eAlertPosition)ConfigValues.GetInt(30668)));
                // RebuildTables runs before ResetControls here, in the same order
                // ShowFailureAndReset uses.
                RebuildTables();
                ResetControls();
                if (SingletonHolder0013.Call())
                {
                    // dataAccess.Reset depends on a second SingletonHolder0013 call made after all
                    // the work above, not on the result of the first call.
                    dataAccess.Reset();
                }
            }
            else
            {
                // A failed save ends with the same alert and reset used for an unmatched row.
                ShowFailureAndReset();
            }
        }

        /// <summary>
        /// The failure alert, then the tables and controls reset: a failed save, or a row whose
        /// order matches no reference row, ends the run this way.
        /// </summary>
        private void ShowFailureAndReset()
        {
            // alertId is raised by a configured step here as at every other alert site, so each
            // call of this method uses a new id.
            alertId += ConfigValues.GetInt(30672);
            DesktopAlertService.Invoke(SingletonHolder1392.Call(ResourceStrings.GetString(92592), alertId, ConfigValues.GetInt(30676), ConfigValues.GetInt(30680), (eDesktopAlertColor)ConfigValues.GetInt(30684), (eAlertPosition)ConfigValues.GetInt(30688)));
            // Both the table rebuild and the control reset run after the alert has been handed to
            // DesktopAlertService.
            RebuildTables();
            ResetControls();
        }
    }
}
