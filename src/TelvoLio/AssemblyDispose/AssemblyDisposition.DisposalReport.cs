/*
 * Builds and records disposal reports for the assembly disposition form, and checks whether a data
 * row is complete enough to dispose. AddDisposalEntry passes acquisitionTable and the dateDisposed
 * value to queryBuilder.ExportSummary, then hands the returned file name to SaveReport. SaveReport
 * builds one DisposalReport row from the current user, that file name, a Reports folder under My
 * Documents and every AssemblyNumber in acquisitionTable, and saves it through auditLog.
 * SaveReport reads the AssemblyNumber column, which CreateColumns defines. Both LogStatus and
 * SaveReport swallow any exception.
 */
using TelvoLio.Core;
using DataAccess;
using System;
using System.Data;
using System.IO;

namespace TelvoLio.AssemblyDispose
{
    public partial class AssemblyDisposition : DevComponents.DotNetBar.OfficeForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both branches call auditLog.DeleteRecord for ReportMonth. When show is true only the
        /// month is passed; otherwise panelText is passed with it. Any failure is ignored.
        /// </summary>
        private void LogStatus(bool show, string panelText = "")
        {
            if (show)
            {
                try
                {
                    auditLog.DeleteRecord(ReportMonth);
                }
                catch {
                }
            }
            else
            {
                try { 
                    auditLog.DeleteRecord(panelText, ReportMonth);
                }
                catch {
                }
            }
        }
        /// <summary>
        /// Columns 0, 2, 3, 4 and 6 must be non-empty, and column 1 and any column past 6 are never
        /// checked. A DBNull value converts to an empty string, so it counts as empty. One empty
        /// column makes the result false, but the loop still visits and prints every column.
        /// </summary>
        private bool IsRowDisposable(DataRow drRow, string logPath)
        {
            bool isValid = true;
            var colCount = 0;

            while (colCount < drRow.ItemArray.Length)
            {
                switch (colCount) {
                    case 0:
                        if (string.IsNullOrEmpty(drRow[colCount].ToString()))
                        {
                            isValid = false;
                        }
                        break;
                    case 2:
                        if (string.IsNullOrEmpty(drRow[colCount].ToString()))
                        {
                            isValid = false;
                        }
                        break;
                    case 3:
                        if (string.IsNullOrEmpty(drRow[colCount].ToString()))
                        {
                            isValid = false;
                        }
                        break;
                    case 4:
                        if (string.IsNullOrEmpty(drRow[colCount].ToString()))
                        {
                            isValid = false;
                        }
                        break;
                    case 5:
                        // Column 5 may be empty unless the audit value for logPath contains
                        // "UPDATE". For example, an empty column 5 with a value of "INSERT" leaves
                        // the row valid. FindValue runs only when the column is empty, because &&
                        // short-circuits.
                        if (string.IsNullOrEmpty(drRow[colCount].ToString()) && auditLog.FindValue(logPath).Contains("UPDATE"))
                        {
                            isValid = false;
                        }
                        break;
                    case 6:
                        if (string.IsNullOrEmpty(drRow[colCount].ToString()))
                        {
                            isValid = false;
                        }
                        break;
                }
                // Every column index and value is printed, even after the row has already failed.
                Console.WriteLine("{0}: {1}", colCount, drRow[colCount]);
                colCount += 1;
            }

            return isValid;
        }

        /// <summary>
        /// Only AssemblyNumber is typed int; the rest are strings. SaveReport reads AssemblyNumber
        /// by name.
        /// </summary>
        private void CreateColumns()
        {
            acquisitionTable.Columns.Add("AssemblyNumber", typeof(int));
            acquisitionTable.Columns.Add("DateAssembled", typeof(string));
            acquisitionTable.Columns.Add("Location", typeof(string));
            acquisitionTable.Columns.Add("Sublocation", typeof(string));
            acquisitionTable.Columns.Add("BinLoc", typeof(string));
            acquisitionTable.Columns.Add("PartNumber", typeof(string));
            acquisitionTable.Columns.Add("ReportNumber", typeof(string));
            acquisitionTable.Columns.Add("SerialNumber", typeof(string));
            acquisitionTable.Columns.Add("Consignment", typeof(string));
        }

        private void AddDisposalEntry()
        {
            int refStart = 0;
            // With no rows, nothing is exported. This also keeps SaveReport from trimming a
            // trailing comma off an empty string, where Substring would throw.
            if (acquisitionTable.Rows.Count <= 0)
            {
                return;
            }

            var strFile = queryBuilder.ExportSummary(dateDisposed.Value, acquisitionTable, BuildDisposedSummary, refStart++);
            SaveReport(strFile);
        }

        private void SaveReport(string cXmlFile)
        {
            try
            {
                DataTable cDataTable;
                // The always-false WHERE returns no rows, only the DisposalReport schema, so a
                // blank row with the right columns can be created.
                cDataTable = auditLog.FillPagedTable("SELECT * FROM dbo.[DisposalReport] WHERE 1 = 0", 0, 0, string.Empty, string.Empty, false);
                cDataTable.TableName = "DisposalReport";
                cDataTable.Rows.InsertAt(cDataTable.NewRow(), 0);
                cDataTable.Rows[0]["ReportId"] = 0;
                cDataTable.Rows[0]["UserName"] = Globals.CurrentUser.Rows[0]["UserName"].ToString();
                cDataTable.Rows[0]["CreatedOn"] = DateTime.Now;
                cDataTable.Rows[0]["ReportName"] = Path.GetFileName(cXmlFile);
                cDataTable.Rows[0]["ReportFolder"] = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Reports");
                cDataTable.Rows[0]["ReportType"] = 0;

                string assemblyNumbers = string.Empty;
                foreach (DataRow row in acquisitionTable.Rows)
                {
                    assemblyNumbers = assemblyNumbers + row["AssemblyNumber"].ToString() + ",";
                }
                // Every number is appended with a comma and the last comma is trimmed. For
                // example, 12 and 40 become "12,40," and then "12,40".
                cDataTable.Rows[0]["AssemblyNumbers"] = assemblyNumbers.Substring(0, assemblyNumbers.Length - 1);
                cDataTable.Rows[0]["Active"] = 1;
                cDataTable.AcceptChanges();
                auditLog.SaveRow(cDataTable.Rows[0]);
            }
            catch { }
        }
    }
}
