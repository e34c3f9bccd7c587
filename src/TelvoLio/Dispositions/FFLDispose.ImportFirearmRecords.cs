/*
 * Part of the FFLDispose control: it writes a DataTable out as CSV text and builds disposition
 * rows from the report table. For each report row whose manufacturer passes IgnoredManufacturers,
 * the import queues the row through dbConnection and reads back its master-list record by
 * manufacture date and serial number. If that record fails validation, an edit dialog opens, and
 * the record is read again afterwards. A composed row is then inserted into dispositionTable,
 * while currentTable is overwritten on every pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using TelvoLio.NFA;
using TelvoLio.QuickBooks;
using TelvoLio.Utility;
using DevComponents.DotNetBar;
using TelvoLio.Core;
using DevComponents.DotNetBar.Layout;
using System.Drawing.Printing;

namespace TelvoLio.Dispositions
{
    public partial class FFLDispose: UserControl
    {
        /// <summary>
        /// Writes one line of column names, then one line per row with every field quoted, and
        /// flushes at the end; the caller still owns the writer.
        /// </summary>
        public void WriteDataTable(DataTable sourceTable, TextWriter writer)
        {
            List<string> headerValues = new List<string>();

            foreach (DataColumn column in sourceTable.Columns)
            {
                headerValues.Add(column.ColumnName);
            }

            writer.WriteLine(String.Join(",", headerValues));

            foreach (DataRow row in sourceTable.Rows)
            {
                List<string> fields = new List<string>();

                foreach (object value in row.ItemArray)
                {
                    fields.Add(EscapeCsvField(value.ToString()));
                }

                writer.WriteLine(String.Join(",", fields));
            }

            writer.Flush();
        }

        /// <summary>
        /// Wraps the value in double quotes and doubles any quote inside it, so He said "hi"
        /// becomes "He said ""hi""".
        /// </summary>
        private string EscapeCsvField(string value)
        {
            return String.Concat("\"",
            value.Replace("\"", "\"\""), "\"");
        }
      
        /// <summary>
        /// Printing and the add button both follow the checked state of the checklist toggle.
        /// </summary>
        private void HandleActionButtonClick(object sender, EventArgs e)
        {
            AllowPrint = uxBtnCheckList.Checked;
            addButton.Enabled = uxBtnCheckList.Checked;

            AllowPrint = uxBtnCheckList.Checked;
        }

        private void ImportFirearmRecords()
        {
            // i counts the rows inserted so far, so imported rows sit at the top of
            // dispositionTable in report order, ahead of existing rows.
            int i = 0;
            foreach (DataRow dr in reportTable.Rows)
            {
                if (dbConnection.IgnoredManufacturers(dr["Manufacturer"].ToString()))
                {                   
                    bool saved = dbConnection.DEAQueueATFImport(dr);

                    // The query is narrowed by manufacture date and serial number, and the code
                    // below reads only the first row returned.
                    currentTable = dbConnection.Select("SELECT * from DEAQueueMasterList;", 0, 0, dr["ManufactureDate"].ToString(), dr["SerialNo"].ToString(), "", false);
                    currentTable.TableName = "DEAQueue";

                    string having, bodyString;
                    // A failing record opens the NFAFirearmData dialog modally, and the using
                    // block disposes the dialog once it closes.
                    if (!ValidateRow(currentTable.Rows[0], dr["Manufacturer"].ToString()))
                    {
                        using (NFAFirearmData lnf = new NFAFirearmData(currentTable, false, false, false))
                        {
                            lnf.ShowDialog();
                        }
                    }

                    // Queried again so that edits made in the dialog reach the composed
                    // description.
                    currentTable = dbConnection.Select("SELECT * from DEAQueueMasterList;", 0, 0, dr["ManufactureDate"].ToString(), dr["SerialNo"].ToString(), "", false);
                    // An "In Having Of" value of "Smith" becomes "-Smith", while a blank value
                    // adds nothing, so no stray dash appears.
                    having = (!String.IsNullOrEmpty(currentTable.Rows[0]["In Having Of"].ToString().Trim())) ? "-" + currentTable.Rows[0]["In Having Of"].ToString().Trim() : string.Empty;

                    string[] bodyArray = {
                                dr["Description"].ToString(),
                                "-",
                                currentTable.Rows[0]["Model"]?.ToString(),
                                having,
                                "-",
                                currentTable.Rows[0]["Caliber"].ToString(),
                                " ",
                                currentTable.Rows[0]["Type"].ToString(),
                                " ",
                                currentTable.Rows[0]["Barrel"].ToString()};
                    // For example, Rifle, M1, no holder, .308, Bolt and 20 give "Rifle-M1-.308
                    // Bolt 20".
                    bodyString = String.Concat(bodyArray);

                    dispositionTable.Rows.InsertAt(dispositionTable.NewRow(), i);
                    dispositionTable.Rows[i]["ManufactureDate"] = Convert.ToDateTime(dr["ManufactureDate"]);
                    dispositionTable.Rows[i]["Description"] = bodyString;
                    dispositionTable.Rows[i]["Manufacturer"] = dr["Manufacturer"].ToString();
                    dispositionTable.Rows[i]["DLSNumber"] = currentTable.Rows[0]["ID"].ToString();
                    dispositionTable.Rows[i]["Quantity"] = dr["Quantity"].ToString();
                    dispositionTable.Rows[i]["ArchiveNumber"] = dr["ArchiveNumber"].ToString();
                    dispositionTable.Rows[i]["CMForm"] = currentTable.Rows[0]["CMForm"].ToString();
                    dispositionTable.Rows[i]["ModelFixed"] = currentTable.Rows[0]["ModelFixed"].ToString();
                    dispositionTable.Rows[i]["ImportedDate"] = dr["ImportedDate"].ToString();
                    // AcceptChanges marks the new row unchanged, so it no longer counts as an
                    // added row.
                    dispositionTable.AcceptChanges();
                    i++;
                }
            }
        }
     }
}
