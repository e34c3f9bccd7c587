/*
 * Creates or updates the link between the current record and event tEventId, after first making
 * sure the record's two form-data tables are loaded. A linked id read from dtEventInfo drives a
 * lookup query whose row, together with itemTable2 and detailsTable, goes to
 * documentWriter.BuildAddress. The string array that call returns supplies values for the link
 * row. When the link query comes back empty a new row is filled in and handed to RowDeleter.Run;
 * otherwise the existing row is overwritten and handed to ResetHandler.Run. The method ends by
 * saving the record together with the search box text.
 */
using TelvoLio.NFA;
using Helpers;
using System;
using System.Data;

namespace TelvoLio.Form4473
{
    public partial class SellerForm : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Uses the form fields database, recordId, itemTable2, detailsTable, documentWriter and
        /// searchTextBox, and may replace itemTable2 and detailsTable.
        /// </summary>
        private void ProcessSellerRecord(DataTable dtEventInfo, int tEventId)
        {
            // The linked id is read from one column of a selected row of dtEventInfo. It is later
            // stored in the link row in both branches.
            int linkedId = ComboValueSelector.Select(
                RowAccessor2.GetItem(
                    RowAccessor.GetColumns(TableAccessor.GetRows(dtEventInfo), IntConstants.Get(29504)),
                    StringResources.GetString(45444)));
            // Only one row of this result is used, as an input to BuildAddress.
            DataTable result = DataQuery.RunQuery(database, StringResources.GetString(68582), linkedId, IntConstants.Get(29508), "", "", "", IntConstants.Get(29512) != 0);
            DataTable eventTransferLinks;
            string[] array;
            // The form-data dialog opens only when itemTable2 has fewer rows than the threshold.
            // This ensures itemTable2 and detailsTable are filled before BuildAddress reads them.
            if (RowCounter.CountRows(TableAccessor.GetRows(itemTable2)) < IntConstants.Get(29516))
            {
                // Both tables are extracted inside the using block, so they are read before the
                // form data is disposed.
                using (NFAForm4Data nFAForm4Data = FormDataFactory.Create(recordId, DefaultOptions.Get()))
                {
                    DialogLauncher.Show(nFAForm4Data);
                    itemTable2 = TableExtractor.Extract(nFAForm4Data);
                    detailsTable = SecondTableExtractor.Extract(nFAForm4Data);
                }
            }
            // Fetches any existing link rows for this record and event. Whether rows come back
            // decides insert or update below.
            eventTransferLinks = DataQuery.RunQuery(database, StringResources.GetString(68681), recordId, tEventId, "", "", "", IntConstants.Get(29520) != 0);
            ColumnSetter.Set(eventTransferLinks, StringResources.GetString(68853));
            try
            {
                // Formats two fields of a selected link row and tests the combined value; a true
                // result is only logged. Any exception, such as from an empty table, is swallowed
                // so the save path still runs.
                if (ConditionEvaluator.Evaluate(
                    Formatter.Format(
                        FieldAccessor.GetValue(RowAccessor2.GetItem(
                            RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29524)),
                            StringResources.GetString(68880))),
                        FieldAccessor.GetValue(RowAccessor2.GetItem(
                            RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29528)),
                            StringResources.GetString(68899))))))
                {
                    ErrorLogger.Log(
                        Formatter.Format(
                            FieldAccessor.GetValue(RowAccessor2.GetItem(
                                RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29532)),
                                StringResources.GetString(68880))),
                            FieldAccessor.GetValue(RowAccessor2.GetItem(
                                RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29536)),
                                StringResources.GetString(68899)))));
                }
            }
            catch
            {
            }

            // Must run after the dialog step because it reads itemTable2 and detailsTable. Its
            // array feeds the cell values in both branches.
            array = documentWriter.BuildAddress(recordId, RowAccessor.GetColumns(TableAccessor.GetRows(result), IntConstants.Get(29540)), itemTable2, detailsTable, tEventId);
            // An empty result means no link exists yet, so one row is added and fully populated.
            if (RowCounter.CountRows(TableAccessor.GetRows(eventTransferLinks)) == 0)
            {
                // Adds the row that the CellWriter calls below fill in.
                ColumnWriter.Write(TableAccessor.GetRows(eventTransferLinks), ValueProvider.Get(eventTransferLinks), IntConstants.Get(29544));
                CellWriter.Add(RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29548)), StringResources.GetString(68918), IntConstants.Get(29552));
                CellWriter.Add(RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29556)), StringResources.GetString(68937), array[IntConstants.Get(29560)]);
                CellWriter.Add(RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29564)), StringResources.GetString(68958), Clock.Now());
                // One array element is parsed before it is stored, while another element is stored
                // as it is.
                CellWriter.Add(RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29568)), StringResources.GetString(68899), StringParser.Parse(array[IntConstants.Get(29572)]));
                // Stores a path built from a special folder and a resource string.
                CellWriter.Add(RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29576)), StringResources.GetString(68880),
                    Formatter.Format(SpecialFolderResolver.Resolve((Environment.SpecialFolder)IntConstants.Get(29580)), StringResources.GetString(19068)));
                // recordId is written only on insert, because an existing link row already belongs
                // to this record.
                CellWriter.Add(RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29584)), StringResources.GetString(21243), recordId);
                // linkedId is passed by ref to Boxer.Box, so the cell receives the value read from
                // dtEventInfo.
                CellWriter.Add(RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29588)), StringResources.GetString(68983), Boxer.Box(ref linkedId));
                CellWriter.Add(RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29592)), StringResources.GetString(69006), IntConstants.Get(29596));
                CellWriter.Add(RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29600)), StringResources.GetString(21256), tEventId);
                // Refreshes the table after all cells are written and before the row is handed to
                // the database call.
                TableDisposer.Refresh(eventTransferLinks);
                RowDeleter.Run(database, RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29604)));
            }
            else
            {
                // The update branch rewrites the same array, time, path, linked id and event
                // cells, but not recordId or the constant cell.
                CellWriter.Add(RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29608)), StringResources.GetString(68937), array[IntConstants.Get(29612)]);
                CellWriter.Add(RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29616)), StringResources.GetString(68958), Clock.Now());
                CellWriter.Add(RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29620)), StringResources.GetString(68899), StringParser.Parse(array[IntConstants.Get(29624)]));
                CellWriter.Add(RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29628)), StringResources.GetString(68880),
                    Formatter.Format(SpecialFolderResolver.Resolve((Environment.SpecialFolder)IntConstants.Get(29632)), StringResources.GetString(19068)));
                CellWriter.Add(RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29636)), StringResources.GetString(68983), Boxer.Box(ref linkedId));
                CellWriter.Add(RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29640)), StringResources.GetString(21256), tEventId);
                TableDisposer.Refresh(eventTransferLinks);
                // Unlike the insert branch, this hands the row to ResetHandler.Run with an extra
                // resource string.
                ResetHandler.Run(database, RowAccessor.GetColumns(TableAccessor.GetRows(eventTransferLinks), IntConstants.Get(29644)), StringResources.GetString(2289));
            }
            // Runs after either branch, passing the record id and the current search box text.
            RecordSaver.Save(database, recordId, ControlText.GetText(searchTextBox), IntConstants.Get(29648), IntConstants.Get(29652));
        }
    }
}
