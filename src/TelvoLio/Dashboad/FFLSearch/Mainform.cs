/*
 * Looks up premises with one of two database queries, binds the result table to the result grid
 * and puts one map marker with a built tooltip on the map for each returned row.
 * SearchAndPlotAddresses drives the work and stores the query result in the dataTable field.
 * ShowResultsAndClearMarkers and HasExtraDetails read that field, so they must only run after it
 * has been assigned. The small static helpers wrap every table access, and FillPremiseDetails
 * writes the tooltip lines that all marker kinds share. When the input check fails, a desktop
 * alert is raised instead of a search.
 */
using DevComponents.DotNetBar.Controls;
using GMap.NET;
using GMap.NET.WindowsForms.Markers;
using Singletons;
using System;
using System.Data;

namespace TelvoLio.Dashboad.FFLSearch
{
    public partial class Mainform : DevComponents.DotNetBar.OfficeForm
    {
        #region SearchAndPlotAddresses

        /// <summary>
        /// Searches either by a default position or by the typed text, binds the rows to the grid,
        /// and plots one marker per row. Any exception thrown anywhere in here is caught and its
        /// message is shown to the user; a failed query leaves the grid and map in whatever state
        /// they had reached.
        /// </summary>
        private void SearchAndPlotAddresses()
        {
            // This is assigned before the try block, so it is reset even when the search later
            // throws or returns early.
            retryCount = ResourceReader.ReadInt32(51660);
            try
            {
                // Both conditions must hold before any search runs. The first tests a value
                // derived from resultBox, and the second tests a value derived from addressTextBox
                // against a stored threshold; otherwise the alert branch runs.
                if (SingletonHolder1035.Invoke(SingletonHolder66.Invoke(resultBox)) == ResourceReader.ReadInt32(51664)
                    && SharedHolder050.Call(SingletonHolder66.Invoke(addressTextBox)) > ResourceReader.ReadInt32(51668))
                {
                    // A match here selects the fixed-position query; any other resultBox value
                    // first resolves a position through the lookup query below.
                    if (InstanceHolder141.Call(SingletonHolder66.Invoke(resultBox), StringTable.ReadInternedString(148363)))
                    {
                        //Search by the default position
                        string query = StringTable.ReadInternedString(148374);
                        // The fixed query takes two doubles and an integer, all read from
                        // resources, where the other path passes a looked-up position and the
                        // address-box value.
                        dataTable = InstanceHolder081.Invoke(dbConnection, query, ResourceReader.ReadDouble(51672), ResourceReader.ReadDouble(51680), ResourceReader.ReadInt32(51688));
                        // This runs before the row count is checked, so an empty result still
                        // replaces the grid's old rows and clears the previous markers.
                        ShowResultsAndClearMarkers();

                        if (RowCount(dataTable) > ResourceReader.ReadInt32(51692))
                        {
                            string distanceNote = string.Empty;
                            int rowIndex = ResourceReader.ReadInt32(51696);
                            // RowCount is re-read on each pass, and the index advances by a stored
                            // step rather than a literal one.
                            while (rowIndex < RowCount(dataTable))
                            {
                                // Rows whose first detail column matches a stored text get a
                                // search marker with a fixed distance note; every other row in
                                // this path gets a route marker.
                                if (InstanceHolder141.Call(CellText(dataTable, rowIndex, StringTable.ReadInternedString(37081)), StringTable.ReadInternedString(151690)))
                                {
                                    distanceNote = StringTable.ReadInternedString(151731);
                                    double latitude = CellNumber(dataTable, rowIndex, StringTable.ReadInternedString(151760));
                                    double longitude = CellNumber(dataTable, rowIndex, StringTable.ReadInternedString(151777));
                                    // The array size and every slot index come from stored keys.
                                    // FillPremiseDetails fills thirteen slots from key 51704 in
                                    // steps of four (51704 to 51752), and the four lines below
                                    // continue the run at 51756, 51760, 51764 and 51768. A slot
                                    // index at or beyond the array size would throw
                                    // IndexOutOfRangeException, which the catch turns into a
                                    // message box.
                                    string[] toolTipParts = new string[ResourceReader.ReadInt32(51700)];
                                    FillPremiseDetails(toolTipParts, dataTable, rowIndex, 51704);
                                    toolTipParts[ResourceReader.ReadInt32(51756)] = EmptyValueProvider.Call();
                                    toolTipParts[ResourceReader.ReadInt32(51760)] = distanceNote;
                                    toolTipParts[ResourceReader.ReadInt32(51764)] = EmptyValueProvider.Call();
                                    toolTipParts[ResourceReader.ReadInt32(51768)] = StringTable.ReadInternedString(151796);
                                    // The filled parts array is passed to InstanceHolder034, and
                                    // its result goes to the marker call as the tooltip argument,
                                    // together with the row's coordinates.
                                    AddSearchMarker(latitude, longitude, InstanceHolder034.Call(toolTipParts));
                                }
                                else
                                {
                                    // Every branch sets distanceNote, so no text carries over from
                                    // the previous row. Here the note equals the search-marker
                                    // note only when HasExtraDetails finds a value in either extra
                                    // column.
                                    distanceNote = HasExtraDetails(rowIndex) ? StringTable.ReadInternedString(151731) : string.Empty;
                                    double latitude = CellNumber(dataTable, rowIndex, StringTable.ReadInternedString(151760));
                                    double longitude = CellNumber(dataTable, rowIndex, StringTable.ReadInternedString(151777));
                                    // The layout matches the search tooltip with the fixed text
                                    // and the distance note swapped. Detail slots run from key
                                    // 51776 to 51824, then 51828 to 51840.
                                    string[] toolTipParts = new string[ResourceReader.ReadInt32(51772)];
                                    FillPremiseDetails(toolTipParts, dataTable, rowIndex, 51776);
                                    toolTipParts[ResourceReader.ReadInt32(51828)] = EmptyValueProvider.Call();
                                    toolTipParts[ResourceReader.ReadInt32(51832)] = StringTable.ReadInternedString(151879);
                                    toolTipParts[ResourceReader.ReadInt32(51836)] = EmptyValueProvider.Call();
                                    toolTipParts[ResourceReader.ReadInt32(51840)] = distanceNote;
                                    AddRouteMarker(latitude, longitude, InstanceHolder034.Call(toolTipParts));
                                }
                                rowIndex += ResourceReader.ReadInt32(51844);
                            }
                            // This runs once, after all rows have been placed, not once per row.
                            Marker137.Invoke(mapControl.Overlays, markerOverlay);
                            Marker130.Invoke(mapControl, StringTable.ReadInternedString(151916));

                            // The first detail column of the first row in dataTable is compared
                            // with the same column of the table returned by Marker093. The match
                            // result, as 1 or 0, is tested against a stored value to produce the
                            // flag passed with contextMenuItem.
                            bool sameFirstEntry = InstanceHolder141.Call(
                                CellText(dataTable, ResourceReader.ReadInt32(51848), StringTable.ReadInternedString(37081)),
                                CellText(Marker093.Call(), ResourceReader.ReadInt32(51852), StringTable.ReadInternedString(37081)));
                            SingletonHolder1094.Invoke(contextMenuItem, (sameFirstEntry ? 1 : 0) > ResourceReader.ReadInt32(51856));
                        }
                        else
                        {
                            // With no rows, the map receives a stored string and a stored double
                            // instead of markers; the old markers were already cleared above.
                            SingletonHolder076.Invoke(mapControl, StringTable.ReadInternedString(148040));
                            SingletonHolder1413.Invoke(mapControl, ResourceReader.ReadDouble(51860));
                        }
                    }
                    else
                    {
                        //Search by the typed text, then by the position found for it
                        DataTable lookup = SelfTypedHolder013.Invoke(dbConnection, StringTable.ReadInternedString(151931), ResourceReader.ReadInt32(51868), ResourceReader.ReadInt32(51872), SingletonHolder66.Invoke(resultBox), "", "", ResourceReader.ReadInt32(51876) != 0);
                        // An empty lookup ends the method before the grid is rebound. The previous
                        // results, markers and leftSlidePanel value therefore stay as they were.
                        if (RowCount(lookup) == 0)
                        {
                            return;
                        }
                        string query = StringTable.ReadInternedString(152052);
                        // The position comes from two number columns of the lookup row at a stored
                        // index. The third argument is the same address-box value that was tested
                        // in the entry condition.
                        dataTable = InstanceHolder081.Invoke(dbConnection, query,
                            CellNumber(lookup, ResourceReader.ReadInt32(51880), StringTable.ReadInternedString(155574)),
                            CellNumber(lookup, ResourceReader.ReadInt32(51884), StringTable.ReadInternedString(155591)),
                            SharedHolder050.Call(SingletonHolder66.Invoke(addressTextBox)));
                        ShowResultsAndClearMarkers();

                        if (RowCount(dataTable) > ResourceReader.ReadInt32(51888))
                        {
                            string distanceNote = string.Empty;
                            int rowIndex = ResourceReader.ReadInt32(51892);
                            while (rowIndex < RowCount(dataTable))
                            {
                                if (InstanceHolder141.Call(CellText(dataTable, rowIndex, StringTable.ReadInternedString(37081)), StringTable.ReadInternedString(151690)))
                                {
                                    distanceNote = StringTable.ReadInternedString(151731);
                                    double latitude = CellNumber(dataTable, rowIndex, StringTable.ReadInternedString(151760));
                                    double longitude = CellNumber(dataTable, rowIndex, StringTable.ReadInternedString(151777));
                                    string[] toolTipParts = new string[ResourceReader.ReadInt32(51896)];
                                    FillPremiseDetails(toolTipParts, dataTable, rowIndex, 51900);
                                    toolTipParts[ResourceReader.ReadInt32(51952)] = EmptyValueProvider.Call();
                                    toolTipParts[ResourceReader.ReadInt32(51956)] = distanceNote;
                                    toolTipParts[ResourceReader.ReadInt32(51960)] = EmptyValueProvider.Call();
                                    toolTipParts[ResourceReader.ReadInt32(51964)] = StringTable.ReadInternedString(151796);
                                    AddSearchMarker(latitude, longitude, InstanceHolder034.Call(toolTipParts));
                                }
                                else if (SingletonHolder1337.Call(CellValue(dataTable, rowIndex, StringTable.ReadInternedString(155610))))
                                {
                                    // Rows that are not search rows but whose third column
                                    // SingletonHolder1337 accepts get a route marker. It uses the
                                    // same layout as in the fixed-position path, with keys 51972
                                    // to 52036.
                                    distanceNote = HasExtraDetails(rowIndex) ? StringTable.ReadInternedString(151731) : string.Empty;
                                    double latitude = CellNumber(dataTable, rowIndex, StringTable.ReadInternedString(151760));
                                    double longitude = CellNumber(dataTable, rowIndex, StringTable.ReadInternedString(151777));
                                    string[] toolTipParts = new string[ResourceReader.ReadInt32(51968)];
                                    FillPremiseDetails(toolTipParts, dataTable, rowIndex, 51972);
                                    toolTipParts[ResourceReader.ReadInt32(52024)] = EmptyValueProvider.Call();
                                    toolTipParts[ResourceReader.ReadInt32(52028)] = StringTable.ReadInternedString(151879);
                                    toolTipParts[ResourceReader.ReadInt32(52032)] = EmptyValueProvider.Call();
                                    toolTipParts[ResourceReader.ReadInt32(52036)] = distanceNote;
                                    AddRouteMarker(latitude, longitude, InstanceHolder034.Call(toolTipParts));
                                }
                                else
                                {
                                    // The remaining rows get a marker built here and added
                                    // straight to markerOverlay. HasExtraDetails chooses between
                                    // two stored marker types and also sets the note.
                                    GMarkerGoogleType markerType;
                                    if (HasExtraDetails(rowIndex))
                                    {
                                        markerType = (GMarkerGoogleType)ResourceReader.ReadInt32(52040);
                                        distanceNote = StringTable.ReadInternedString(151731);
                                    }
                                    else
                                    {
                                        markerType = (GMarkerGoogleType)ResourceReader.ReadInt32(52044);
                                        distanceNote = string.Empty;
                                    }
                                    GMarkerGoogle marker = SingletonHolder172.Call(new PointLatLng(
                                        CellNumber(dataTable, rowIndex, StringTable.ReadInternedString(151760)),
                                        CellNumber(dataTable, rowIndex, StringTable.ReadInternedString(151777))), markerType);
                                    // This tooltip has only two trailing slots, 52104 and 52108,
                                    // after the details at 52052 to 52100, and it has no fixed
                                    // text.
                                    string[] toolTipParts = new string[ResourceReader.ReadInt32(52048)];
                                    FillPremiseDetails(toolTipParts, dataTable, rowIndex, 52052);
                                    toolTipParts[ResourceReader.ReadInt32(52104)] = EmptyValueProvider.Call();
                                    toolTipParts[ResourceReader.ReadInt32(52108)] = distanceNote;
                                    SingletonHolder892.Invoke(marker, InstanceHolder034.Call(toolTipParts));
                                    InstanceHolder109.Invoke(markerOverlay.Markers, marker);
                                }
                                rowIndex += ResourceReader.ReadInt32(52112);
                            }
                            Marker137.Invoke(mapControl.Overlays, markerOverlay);
                            Marker130.Invoke(mapControl, StringTable.ReadInternedString(151916));
                        }
                        else
                        {
                            SingletonHolder076.Invoke(mapControl, StringTable.ReadInternedString(148040));
                            SingletonHolder1413.Invoke(mapControl, ResourceReader.ReadDouble(52116));
                        }
                    }
                    // This runs after either query path, including when the query found no rows.
                    // It is skipped after the early return on an empty lookup.
                    SingletonHolder1397.Invoke(leftSlidePanel, InstanceHolder142.Call(SlotHolder017.Invoke(dbConnection, StringTable.ReadInternedString(148169))));
                }
                else
                {
                    // The counter grows with each rejected search and is passed to the alert along
                    // with stored sizes, colour and position.
                    alertCount += ResourceReader.ReadInt32(52124);
                    SingletonHolder1065.Invoke(SingletonHolder0193.Call(
                        StringTable.ReadInternedString(155627),
                        alertCount,
                        ResourceReader.ReadInt32(52128),
                        ResourceReader.ReadInt32(52132),
                        (eDesktopAlertColor)ResourceReader.ReadInt32(52136),
                        (eAlertPosition)ResourceReader.ReadInt32(52140)));
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, with this form as owner, and the method
                // then returns normally.
                System.Windows.Forms.MessageBox.Show(this, ex.Message);
            }
        }

        //Binds the found rows to the grid and removes the markers of the last search
        private void ShowResultsAndClearMarkers()
        {
            // This reads the dataTable field, so callers must assign it first. Afterwards both
            // overlays stay empty until the caller adds the new rows' markers.
            SingletonHolder1175.Invoke(Marker114.Invoke(resultGrid), dataTable);
            InstanceHolder46.Invoke(routeOverlay.Markers);
            InstanceHolder46.Invoke(markerOverlay.Markers);
        }

        //Writes the premise lines shared by every tooltip; the slots follow each other in steps of four
        private static void FillPremiseDetails(string[] toolTipParts, DataTable table, int rowIndex, int firstSlotKey)
        {
            // Slot keys sit four apart. For example, firstSlotKey 51900 gives Slot(0) = 51900 and
            // Slot(12) = 51900 + 48 = 51948, so the caller's own slots start at 51952.
            int Slot(int position) => ResourceReader.ReadInt32(firstSlotKey + 4 * position);

            toolTipParts[Slot(0)] = CellText(table, rowIndex, StringTable.ReadInternedString(38761));
            toolTipParts[Slot(1)] = EmptyValueProvider.Call();
            toolTipParts[Slot(2)] = CellText(table, rowIndex, StringTable.ReadInternedString(37081));
            toolTipParts[Slot(3)] = EmptyValueProvider.Call();
            toolTipParts[Slot(4)] = CellText(table, rowIndex, StringTable.ReadInternedString(142194));
            toolTipParts[Slot(5)] = EmptyValueProvider.Call();
            toolTipParts[Slot(6)] = CellText(table, rowIndex, StringTable.ReadInternedString(37054));
            // Slots 7 and 9 hold fixed stored texts between fields, where the other odd slots take
            // EmptyValueProvider's value.
            toolTipParts[Slot(7)] = StringTable.ReadInternedString(37000);
            toolTipParts[Slot(8)] = CellText(table, rowIndex, StringTable.ReadInternedString(37063));
            toolTipParts[Slot(9)] = StringTable.ReadInternedString(36997);
            toolTipParts[Slot(10)] = CellText(table, rowIndex, StringTable.ReadInternedString(37074));
            toolTipParts[Slot(11)] = EmptyValueProvider.Call();
            toolTipParts[Slot(12)] = CellText(table, rowIndex, StringTable.ReadInternedString(53351));
        }

        /// <summary>
        /// Returns true when SharedHolder095 returns false for the text of at least one of two
        /// columns of the given row. It reads the dataTable field, not a passed table.
        /// </summary>
        private bool HasExtraDetails(int rowIndex)
        {
            return !SharedHolder095.Call(CellText(dataTable, rowIndex, StringTable.ReadInternedString(151861)))
                || !SharedHolder095.Call(CellText(dataTable, rowIndex, StringTable.ReadInternedString(151870)));
        }

        /// <summary>
        /// Every table read in this region goes through these helpers. CellValue picks a row by
        /// position and a column by name, and CellText and CellNumber convert that value.
        /// </summary>
        private static int RowCount(DataTable table)
        {
            return InstanceHolder087.Invoke(SingletonHolder0552.Invoke(table));
        }

        /// <summary>
        /// Both the row lookup and the column lookup go through the rows collection returned by
        /// SingletonHolder0552, the same one that RowCount counts.
        /// </summary>
        private static object CellValue(DataTable table, int rowIndex, string columnName)
        {
            return InstanceHolder38.Invoke(SingletonHolder0274.Invoke(SingletonHolder0552.Invoke(table), rowIndex), columnName);
        }

        /// <summary>
        /// Every tooltip field and every row-type comparison uses this text form of the cell.
        /// </summary>
        private static string CellText(DataTable table, int rowIndex, string columnName)
        {
            return SingletonHolder1086.Invoke(CellValue(table, rowIndex, columnName));
        }

        /// <summary>
        /// Latitude, longitude and the lookup position are all read through this conversion.
        /// </summary>
        private static double CellNumber(DataTable table, int rowIndex, string columnName)
        {
            return SlotHolder113.Call(CellValue(table, rowIndex, columnName));
        }

        #endregion SearchAndPlotAddresses
    }
}
