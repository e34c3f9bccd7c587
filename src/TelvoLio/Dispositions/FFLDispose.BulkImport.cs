/*
 * Lets the user pick an Excel workbook, gathers the Firearm_SERIAL_NO values from every sheet into
 * a one-column table, and passes that table to ImportTable when it has rows. LoadDispositionData
 * drives the flow: it sets AllowPrint, configures openDialog, and has GetExcelData fill the table
 * it created. GetExcelData reads with the first row as headers, trims each serial and drops blank
 * ones. Errors raised inside GetExcelData are shown there with the full exception text.
 */
using Dapper;
using DevComponents.DotNetBar;
using TelvoLio.Core;
using TelvoLio.NFA;
using TelvoLio.QuickBooks;
using TelvoLio.Reports;
using TelvoLio.Utility;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    public partial class FFLDispose : UserControl
    {

        #region Bulk Import

        private void LoadDispositionData(object sender, EventArgs e)
        {
            // AllowPrint is true only when the current role equals the admin role name, and it is
            // set even if the user later cancels.
            AllowPrint = General.Role == Global.AdminRoleName;

            // Stays empty on cancel or on a failed read, so the import below is skipped.
            DataTable dt = new DataTable();
            dt.Columns.Add("Firearm_SERIAL_NO", typeof(String));
            openDialog.Filter = "Excel Files|*.xlsx";
            openDialog.Title = "Select Excel File for Import";
            openDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            openDialog.FileName = "out-svt-form-4473-import-telvolio-2021.xlsx";
            openDialog.FilterIndex = 1;
            openDialog.Multiselect = false;
            if (openDialog.ShowDialog() != DialogResult.Cancel)
            {
                string fileName = String.Empty;
                try
                {
                    fileName = openDialog.FileName;
                    GetExcelData(fileName, dt);
                }
                catch (Exception ex)
                {
                    DialogResult result = MessageBox.Show("File selected is not correctly formatted. ", "Error!", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                }
            }
            // ImportTable only runs when at least one serial was gathered.
            if (dt.Rows.Count > 0)
            {
                ImportTable(dt);
            }
        }

        public void GetExcelData(string fileName, DataTable dt)
        {
            FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read);

            //2. Reading from a OpenXml Excel file (2007 format; *.xlsx)
            Excel.IExcelDataReader excelReader = null;
            try
            {
                // A reader is created only for names containing ".xlsx".
                if (fileName.Contains(".xlsx"))
                    excelReader = Excel.ExcelReaderFactory.CreateOpenXmlReader(stream);
                //3. DataSet - The result of each spreadsheet will be created in the result.Tables
                excelReader.IsFirstRowAsColumnNames = true;
                // AsDataSet yields one table per sheet, so serials from all sheets end up in dt.
                foreach (DataTable tbl in excelReader.AsDataSet().Tables)
                {
                    foreach (DataRow row in tbl.Rows)
                    {
                        foreach (DataColumn column in tbl.Columns)
                        {
                            // The header must match exactly, and values are trimmed before they
                            // are added.
                            if (column.ToString() == "Firearm_SERIAL_NO")
                                dt.Rows.Add(row[column].ToString().Trim());
                        }
                    }
                }
                // Walks backward so a removal does not shift rows not yet visited; index 0 is
                // never examined.
                for (var i = dt.Rows.Count - 1; i >= 1; i--) // empty rows u are looking for
                {
                    DataRow myRow = dt.Rows[i];
                    if (myRow["Firearm_SERIAL_NO"].ToString().Trim() == string.Empty)
                    {
                        dt.Rows.Remove(myRow);
                    }
                }

                // Marks the remaining rows as unchanged.
                dt.AcceptChanges();
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(ex.ToString());
            }
        }


    }
}
#endregion
