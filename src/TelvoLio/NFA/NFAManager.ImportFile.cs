/*
 * Imports a file chosen in a dialog into the record given by recordId, and handles two confirmed
 * updates from the summary and detail grids. ImportFile takes a folder name from the catalog
 * grid's current row and makes sure that folder exists under a special-folder base. It then fills
 * and saves a database row, copies the file into that folder and reloads the summary. ParseStatus
 * turns the file name into the status code stored on that row. ConfirmDelete and ConfirmAndSave
 * each read the current grid row, ask for confirmation and, on the expected answer, update the
 * database and refresh their views.
 */
using System;
using System.Data;
using System.Windows.Forms;
using App.Singletons;
using DevComponents.DotNetBar;

namespace TelvoLio.NFA
{
    public partial class NFAManager : OfficeForm
    {
        private void ImportFile(object sender, EventArgs e)
        {
            // Any recordId below the constant threshold ends the import before the dialog is
            // shown, so no folder, row or copy is made.
            if (recordId < Constants.Get(15844))
                return;

            SingletonHolder1202.Invoke(fileDialog, ResourceStrings.Get(43805));
            // Only a dialog result other than the constant goes on to the import; that value
            // leaves everything unchanged.
            if ((int)SingletonHolder1372.Invoke(fileDialog) != Constants.Get(15848))
            {
                var catalogPanel = GridAccess.Invoke(SingletonHolder0322.Invoke(CatalogGrid));
                // The folder name comes from a fixed column of the catalog grid's current row, so
                // changing the selection changes where the file goes.
                string folderName = SingletonHolder1323.Call(Marker055.Invoke(SingletonHolder0312.Invoke(SingletonHolder0892.Invoke(catalogPanel, CellIndexResolver.Invoke(SingletonHolder147.Invoke(catalogPanel)), Constants.Get(15852)))));

                // The same base, segment and folder name are checked and then created, so later
                // writes into that folder have a parent directory.
                if (!SingletonHolder017.Call(SingletonHolder119.Call(FolderLocator.Call((Environment.SpecialFolder)Constants.Get(15856)), ResourceStrings.Get(43879), folderName)))
                {
                    DirectoryFactory.Call(SingletonHolder119.Call(FolderLocator.Call((Environment.SpecialFolder)Constants.Get(15860)), ResourceStrings.Get(43879), folderName));
                }

                string fileName = FileNameReader.Invoke(fileDialog);
                DataTable table = CommandBuilder.Invoke(database, ResourceStrings.Get(43914), Constants.Get(15864), Constants.Get(15868), "", "", "", Constants.Get(15872) != 0);
                var rows = TableRows.Invoke(table);
                // A row made from the table is put into its row collection before the fields below
                // are set on rows fetched by index.
                SingletonHolder0182.Invoke(rows, SingletonHolder020.Invoke(table), Constants.Get(15876));
                SingletonHolder1182.Invoke(SingletonHolder1213.Invoke(rows, Constants.Get(15880)), ResourceStrings.Get(44070), recordId);
                SingletonHolder1182.Invoke(SingletonHolder1213.Invoke(rows, Constants.Get(15884)), ResourceStrings.Get(44085), SingletonHolder1322.Call(fileName));

                DataRow newRow = SingletonHolder1213.Invoke(rows, Constants.Get(15888));
                string pathColumn = ResourceStrings.Get(44116);
                string[] pathParts = new string[]
                {
                    FolderLocator.Call((Environment.SpecialFolder)Constants.Get(15900)),
                    ResourceStrings.Get(43879),
                    folderName,
                    ResourceStrings.Get(44147),
                    SingletonHolder1322.Call(fileName)
                };
                SingletonHolder1182.Invoke(newRow, pathColumn, Marker031.Call(pathParts));
                // The status column is set from the file name, as traced in ParseStatus.
                SingletonHolder1182.Invoke(SingletonHolder1213.Invoke(rows, Constants.Get(15920)), ResourceStrings.Get(44150), ParseStatus(fileName));

                SingletonHolder0103.Invoke(table);
                // The row is written to the database before the file copy runs. If the copy
                // throws, the saved row stays and LoadSummary is skipped.
                SingletonHolder0542.Invoke(database, SingletonHolder1213.Invoke(rows, Constants.Get(15924)));

                string sourceFile = fileName;
                string[] targetParts = new string[]
                {
                    FolderLocator.Call((Environment.SpecialFolder)Constants.Get(15936)),
                    ResourceStrings.Get(43879),
                    folderName,
                    ResourceStrings.Get(44147),
                    SingletonHolder1322.Call(fileName)
                };
                FileCopyService.Call(sourceFile, Marker031.Call(targetParts));
                LoadSummary();
            }
        }

        private int ParseStatus(string fileName)
        {
            int status = Constants.Get(15956);
            string key = StringTrimmer.Call(fileName);
            if (key != null)
            {
                if (key == ResourceStrings.Get(44181))
                    status = Constants.Get(16004);
                else if (key == ResourceStrings.Get(44190))
                    status = Constants.Get(16012);
                else if (key == ResourceStrings.Get(44199))
                    status = Constants.Get(16028);
                else if (key == ResourceStrings.Get(44208))
                    status = Constants.Get(16016);
                else if (key == ResourceStrings.Get(44217))
                    status = Constants.Get(16024);
                else if (key == ResourceStrings.Get(44226))
                    status = Constants.Get(16032);
                else if (key == ResourceStrings.Get(44235))
                    status = Constants.Get(16036);
                else if (key == ResourceStrings.Get(44244))
                    status = Constants.Get(16040);
                else if (key == ResourceStrings.Get(44253))
                    status = Constants.Get(16044);
                else if (key == ResourceStrings.Get(44262))
                    status = Constants.Get(16008);
                else if (key == ResourceStrings.Get(44273))
                    status = Constants.Get(16020);
            }
            return status;
        }

        private void ConfirmDelete(object sender, EventArgs e)
        {
            var summaryPanel = GridAccess.Invoke(SingletonHolder0322.Invoke(SummaryGrid));
            // This name only fills the confirmation text; the file check and the update read other
            // columns of the same current row.
            string selectedName = Marker055.Invoke(SingletonHolder0312.Invoke(SingletonHolder0892.Invoke(summaryPanel, CellIndexResolver.Invoke(SingletonHolder147.Invoke(summaryPanel)), Constants.Get(16048))));

            if ((int)SingletonHolder058.Call(Marker134.Call(ResourceStrings.Get(44284), selectedName), ResourceStrings.Get(44367), (MessageBoxButtons)Constants.Get(16052), (MessageBoxIcon)Constants.Get(16056), (MessageBoxDefaultButton)Constants.Get(16060)) == Constants.Get(16064))
            {
                // The current row is read again for each column, so these values all come from the
                // row that was selected when the prompt closed.
                FileExistsChecker.Call(Marker055.Invoke(SingletonHolder0312.Invoke(SingletonHolder0892.Invoke(summaryPanel, CellIndexResolver.Invoke(SingletonHolder147.Invoke(summaryPanel)), Constants.Get(16068)))));
                RecordUpdater.Invoke(database, ResourceStrings.Get(44402), Constants.Get(16072) != 0, SingletonHolder0213.Call(SingletonHolder0312.Invoke(SingletonHolder0892.Invoke(summaryPanel, CellIndexResolver.Invoke(SingletonHolder147.Invoke(summaryPanel)), Constants.Get(16076)))), Constants.Get(16080), "", "", Constants.Get(16084));
                LoadSummary();
            }
        }

        private void ConfirmAndSave(object sender, EventArgs e)
        {
            var detailPanel = GridAccess.Invoke(SingletonHolder0322.Invoke(detailGrid));
            string selectedName = Marker055.Invoke(SingletonHolder0312.Invoke(SingletonHolder0892.Invoke(detailPanel, CellIndexResolver.Invoke(SingletonHolder147.Invoke(detailPanel)), Constants.Get(16088))));

            if ((int)SingletonHolder058.Call(Marker134.Call(ResourceStrings.Get(44572), selectedName), ResourceStrings.Get(44653), (MessageBoxButtons)Constants.Get(16092), (MessageBoxIcon)Constants.Get(16096), (MessageBoxDefaultButton)Constants.Get(16100)) == Constants.Get(16104))
            {
                // The cell is cast straight to int, so a null or non-integer value there throws
                // before the update.
                RecordUpdater.Invoke(database, ResourceStrings.Get(44680), Constants.Get(16108) != 0, (int)SingletonHolder0312.Invoke(SingletonHolder0892.Invoke(detailPanel, CellIndexResolver.Invoke(SingletonHolder147.Invoke(detailPanel)), Constants.Get(16112))), Constants.Get(16116), "", "", Constants.Get(16120));
                // The lookup result rows are processed before LoadFirstTable rebuilds the first
                // table.
                SingletonHolder1453.Invoke(TableRows.Invoke(LookupResults));
                LoadFirstTable();
            }
        }
    }
}
