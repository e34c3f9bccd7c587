/*
 * Copies values from grid rows into a loaded label document, and records grid rows in a history
 * table. FillLabelFromRow writes row columns into label objects by name. AddFirearmDetailFromGrid
 * goes through the grid rows and skips disposed ones. For each serial number that DisposalRecords
 * already knows, it updates the row and reads the firearm back into the shared manufacturerTable
 * field. It calls AddManfFirearmsDetails when ValidateRow returns false, then inserts a summary
 * row into historyTable.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using TelvoLio.Utility;
using DevComponents.DotNetBar;
using System.Data.OleDb;
using DYMO.Label.Framework;
using Excel;
using DevComponents.DotNetBar.SuperGrid;
using GenericParsing;
using TelvoLio.NFA;
using DYMO.Label;

namespace TelvoLio.ManAcquire
{
    public partial class ManufactureAcquire : OfficeForm
    {
        private void FillLabelFromRow(DataRow dr)
        {
            // With no label loaded there is nothing to fill, so the row is ignored.
            if (labelDocument == null)
                return;
            foreach (string l in labelDocument.ObjectNames)
            {
                if (!string.IsNullOrEmpty(l))
                {
                    // Each "inv" name and its plain name take the same column. Object names not
                    // matched here keep their current text.
                    switch (l)
                    {
                        case "invManufTime":
                        case "ManufTime":
                            labelDocument.SetObjectText(l, Convert.ToString(dr["Manufact_Delivery"]));
                            break;
                        case "invDistributor":
                        case "Distributor":
                            labelDocument.SetObjectText(l, Convert.ToString(dr["Distributor"]));
                            break;
                        case "invManufacturer":
                        case "Manufacturer":
                            labelDocument.SetObjectText(l, Convert.ToString(dr["Manufacture"]));
                            break;
                        case "invCaliber":
                        case "Caliber":
                            labelDocument.SetObjectText(l, Convert.ToString(dr["Cartridge_0"]));
                            break;
                        case "invType":
                        case "Type":
                            labelDocument.SetObjectText(l, Convert.ToString(dr["PTypeA_Desc"]));
                            break;
                        case "Name":
                            labelDocument.SetObjectText(l, Convert.ToString(dr["Description_0"]));
                            break;
                    }
                }
            }
        }
        void AddFirearmDetailFromGrid(DataTable dt)
        {
            // Counts the rows inserted so far, which is also where the next one goes.
            int itemRow = 0;
            foreach (DataRow dr in dt.Rows)
            {
                if (!Convert.ToBoolean(dr["IsDisposed"]))
                {
                    if (DisposalRecords.CheckExists(Convert.ToString(dr["SerialNo"])))
                    {
                        DisposalRecords.TryUpdateRow(dr);
                        // Reads the firearm by ItemID and cartridge into manufacturerTable, and
                        // the code below uses its first row.
                        manufacturerTable = DisposalRecords.FillPagedTable("Firearms", 0, 1, Convert.ToString(dr["ItemID"]), Convert.ToString(dr["Cartridge_0"]), false);
                        manufacturerTable.TableName = "FirearmSearch";
                        if (!ValidateRow(manufacturerTable.Rows[0], Convert.ToString(dr["SerialNo"])))
                        {
                            using (NFAFirearmData fad = new NFAFirearmData(manufacturerTable, false, false, false))
                                AddManfFirearmsDetails(fad);
                        }
                        // Reads the firearm again so the history row reflects anything
                        // AddManfFirearmsDetails just added.
                        manufacturerTable = DisposalRecords.FillPagedTable("Firearms", 0, 1, Convert.ToString(dr["ItemID"]), Convert.ToString(dr["Cartridge_0"]), false);

                        // Inserts at itemRow rather than appending. The new rows stay in grid
                        // order at the top, ahead of older entries. For example, with 3 existing
                        // rows and 2 matches, the matches land at 0 and 1 and the old rows move to
                        // 2 through 4.
                        historyTable.Rows.InsertAt(historyTable.NewRow(), itemRow);
                        historyTable.Rows[itemRow]["ItemID"] = Convert.ToInt32(dr["ItemID"]);
                        historyTable.Rows[itemRow]["SerialNo"] = Convert.ToString(dr["SerialNo"]);
                        // Description, Model and Importer come from the re-read firearm. The other
                        // columns come from the grid row.
                        historyTable.Rows[itemRow]["Description_0"] = Convert.ToString(manufacturerTable.Rows[0]["Description"]);
                        historyTable.Rows[itemRow]["Manufacture"] = Convert.ToString(dr["Manufacture"]);
                        historyTable.Rows[itemRow]["PTypeA_Desc"] = Convert.ToString(dr["PTypeA_Desc"]);
                        historyTable.Rows[itemRow]["Model"] = Convert.ToString(manufacturerTable.Rows[0]["Model"]);
                        historyTable.Rows[itemRow]["Importer"] = Convert.ToString(manufacturerTable.Rows[0]["Importer"]);
                        historyTable.Rows[itemRow]["Manufact_Delivery"] = Convert.ToString(dr["Manufact_Delivery"]);
                        // Marks the inserted row as unchanged.
                        historyTable.AcceptChanges();
                        itemRow += 1;
                    }
                }
            }
        }
    }
}
