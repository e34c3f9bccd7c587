/*
 * Turns rows of data into disposal records, logs them, shows search results and copies accepted
 * rows into a display table, all inside one partial form. The methods share form state:
 * `connection` and `selectedId` feed record building, `cacheTable` is read by both the logging and
 * processing loops, `dataTable2` is the search table bound to `resultGrid`, and `matchedTable` and
 * `dataTable` carry the processing results. Building records ends with an import, and
 * `SingletonHolder54` runs only when that import reports success. Processing reads each accepted
 * row twice from `FillPagedTable`, with a possible modal dialog in between.
 */
using System;
using System.Data;
using DevComponents.DotNetBar;
using DataAccess;
using TelvoLio.NFA;
using ResourceStrings = DataAccess.ResourceStrings;

namespace TelvoLio.ManDispose
{
    public partial class ManufactureDispose : OfficeForm
    {
        private void BuildDisposeRecords()
        {
            // `disposeTable` comes back from the first query and becomes the target for new rows,
            // so its columns must include every column set in the loop below.
            DataTable disposeTable = Singleton075.Invoke(connection, ResourceStrings.Get(92643), ConfigValues.Get(30692), ConfigValues.Get(30696), "", "", "", ConfigValues.Get(30700) != 0);
            SingletonHolder58.Invoke(disposeTable, ResourceStrings.Get(46024));
            DataTable countTable = Singleton075.Invoke(connection, ResourceStrings.Get(92742), selectedId, ConfigValues.Get(30704), "", "", "", ConfigValues.Get(30708) != 0);
            // New rows are added only when the per-id query returns more rows than the configured
            // threshold.
            if (countTable.Rows.Count > ConfigValues.Get(30712))
            {
                foreach (DataRow item in countTable.Rows)
                {
                    DataRow dataRow = disposeTable.NewRow();
                    dataRow[ResourceStrings.Get(7472)] = ConfigValues.Get(30716);
                    // Each new row copies the id and one text column from a source row; every
                    // other column gets a configured value, the current code text or
                    // `SingletonHolder0252.Get()`.
                    dataRow[ResourceStrings.Get(5717)] = Convert.ToInt32(item[ResourceStrings.Get(7472)]);
                    dataRow[ResourceStrings.Get(5738)] = ConfigValues.Get(30720);
                    dataRow[ResourceStrings.Get(5757)] = SingletonHolder0252.Get();
                    dataRow[ResourceStrings.Get(5780)] = codeTextBox.Text;
                    dataRow[ResourceStrings.Get(5791)] = Convert.ToString(item[ResourceStrings.Get(13678)]);
                    dataRow[ResourceStrings.Get(10052)] = ConfigValues.Get(30724) != 0;
                    disposeTable.Rows.Add(dataRow);
                }
            }
            // `SingletonHolder54` gets `selectedId` only when `TableImporter` returns true, so a
            // failed import skips that call.
            if (TableImporter.Invoke(connection, disposeTable, ConfigValues.Get(30728) != 0))
            {
                SingletonHolder54.Invoke(connection, selectedId);
            }
        }

        /// <summary>
        /// Writes one log entry per `cacheTable` row, keyed by that row's id column, and leaves the
        /// table itself unchanged.
        /// </summary>
        private void MarkRowsDisposed()
        {
            foreach (DataRow row in cacheTable.Rows)
            {
                dataAccess.WriteLog(ResourceStrings.Get(92869), ConfigValues.Get(30732), Convert.ToInt32(row[ResourceStrings.Get(7472)]), ConfigValues.Get(30736), "", "");
            }
        }

        private void SearchAndShowResults(string query, string firstFilter, string secondFilter)
        {
            // Both helper calls act on the old `dataTable2` before the next line replaces it with
            // a new table from `FillPagedTable`.
            InstanceHolder083.Invoke(dataTable2);
            SingletonHolder1083.Invoke(dataTable2);
            dataTable2 = dataAccess.FillPagedTable(query, ConfigValues.Get(30740), ConfigValues.Get(30744), firstFilter, secondFilter, ConfigValues.Get(30748) != 0);
            resultGrid.DataSource = dataTable2;
            SharedHolder78.Invoke(resultGrid);
            // The message is shown only when the grid's count, as reported by
            // `SingletonHolder090`, is above a configured threshold.
            if (SingletonHolder090.Invoke(resultGrid) > ConfigValues.Get(30752))
            {
                MessageDisplay.Invoke(CellFormatter.Invoke(InstanceHolder062.Invoke(resultGrid), ConfigValues.Get(30756)), ConfigValues.Get(30760) != 0);
            }
            int count;
            string text;
            // One of two status prefixes is picked by comparing the count with a second threshold.
            // In both branches the count is read again from the grid.
            if (SingletonHolder090.Invoke(resultGrid) <= ConfigValues.Get(30764))
            {
                string prefix = ResourceStrings.Get(55271);
                count = SingletonHolder090.Invoke(resultGrid);
                text = prefix + count.ToString();
            }
            else
            {
                string prefix = ResourceStrings.Get(55306);
                count = SingletonHolder090.Invoke(resultGrid);
                text = prefix + count.ToString();
            }
            statusLabel.Text = text;
        }

        private void ClearSearchResults()
        {
            // Acts only when `dataTable2` holds more rows than the threshold; it rebinds the same
            // table instead of fetching a new one.
            if (dataTable2.Rows.Count > ConfigValues.Get(30768))
            {
                InstanceHolder083.Invoke(dataTable2);
                SingletonHolder1083.Invoke(dataTable2);
                resultGrid.DataSource = dataTable2;
                SharedHolder78.Invoke(resultGrid);
            }
        }

        private void ProcessDisposals()
        {
            // `rowIndex` is the insert position in `dataTable`. It moves on by a configured step
            // only after a row is actually inserted.
            int rowIndex = ConfigValues.Get(30772);
            foreach (DataRow row in cacheTable.Rows)
            {
                // Rows whose flag column is true are skipped; `Convert.ToBoolean` throws if that
                // cell is DBNull.
                if (!Convert.ToBoolean(row[ResourceStrings.Get(45859)]))
                {
                    if (dataAccess.CheckExists(Convert.ToString(row[ResourceStrings.Get(20979)])))
                    {
                        dataAccess.TryInsertRow(row);
                        matchedTable = dataAccess.FillPagedTable(ResourceStrings.Get(93025), ConfigValues.Get(30776), ConfigValues.Get(30780), Convert.ToString(row[ResourceStrings.Get(7472)]), Convert.ToString(row[ResourceStrings.Get(20920)]), ConfigValues.Get(30784) != 0);
                        SingletonHolder58.Invoke(matchedTable, ResourceStrings.Get(93313));
                        // Indexing `matchedTable.Rows` requires the fetch to return at least the
                        // indexed row. When `ValidateRow` fails, the dialog is shown modally and
                        // disposed by the `using` block.
                        if (!ValidateRow(matchedTable.Rows[ConfigValues.Get(30788)], Convert.ToString(row[ResourceStrings.Get(20979)])))
                        {
                            using (NFAFirearmData firearmData = FirearmDataFactory.Create(matchedTable, ConfigValues.Get(30792) != 0, ConfigValues.Get(30796) != 0, ConfigValues.Get(30800) != 0))
                            {
                                firearmData.ShowDialog();
                            }
                        }
                        // The table is fetched again after any dialog, so the columns copied below
                        // come from the data as it stands after the dialog closes.
                        matchedTable = dataAccess.FillPagedTable(ResourceStrings.Get(93025), ConfigValues.Get(30804), ConfigValues.Get(30808), Convert.ToString(row[ResourceStrings.Get(7472)]), Convert.ToString(row[ResourceStrings.Get(20920)]), ConfigValues.Get(30812) != 0);
                        // A blank row is inserted at `rowIndex`, then its cells are filled by
                        // index from both the cached row and the refreshed `matchedTable`.
                        dataTable.Rows.InsertAt(dataTable.NewRow(), rowIndex);
                        dataTable.Rows[rowIndex][ResourceStrings.Get(7472)] = Convert.ToInt32(row[ResourceStrings.Get(7472)]);
                        dataTable.Rows[rowIndex][ResourceStrings.Get(9717)] = Convert.ToString(row[ResourceStrings.Get(20979)]);
                        dataTable.Rows[rowIndex][ResourceStrings.Get(9765)] = Convert.ToString(matchedTable.Rows[ConfigValues.Get(30816)][ResourceStrings.Get(93346)]);
                        dataTable.Rows[rowIndex][ResourceStrings.Get(9740)] = Convert.ToString(row[ResourceStrings.Get(2154)]);
                        dataTable.Rows[rowIndex][ResourceStrings.Get(9681)] = Convert.ToString(row[ResourceStrings.Get(9681)]);
                        dataTable.Rows[rowIndex][ResourceStrings.Get(35079)] = Convert.ToString(matchedTable.Rows[ConfigValues.Get(30820)][ResourceStrings.Get(35079)]);
                        dataTable.Rows[rowIndex][ResourceStrings.Get(35109)] = Convert.ToString(matchedTable.Rows[ConfigValues.Get(30824)][ResourceStrings.Get(35109)]);
                        dataTable.Rows[rowIndex][ResourceStrings.Get(9692)] = Convert.ToString(row[ResourceStrings.Get(9692)]);
                        dataTable.Rows[rowIndex][ResourceStrings.Get(9639)] = Convert.ToString(row[ResourceStrings.Get(9639)]);
                        SingletonHolder1083.Invoke(dataTable);
                        rowIndex += ConfigValues.Get(30828);
                    }
                }
            }
        }
    }
}
