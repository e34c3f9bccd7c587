/*
 * Reads option rows from tblQBOptions and a driver lookup table, copies each option's label and
 * tag into tblLabels, and binds the reloaded tblLabels to the grid. The result of the
 * DataTableEmpty check picks one of two ways to write those rows: a batched table update, or one
 * InsertRow call per row. Combo boxes save their selection through the shared connection, keyed by
 * their Tag. ExpandDelimitedRows flattens the OptionsToPrint column into one distinct value per
 * row.
 */
using DevComponents.DotNetBar;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

namespace TelvoLio.QBOptions
{
    public partial class QBOptionsUC : UserControl
    {
        private void OnComboSelectionChanged(object sender, EventArgs e)
        {
            // Tag must hold the setting key and SelectedValue must be set; a null in either throws
            // before anything is saved.
            var cbo = (DevComponents.DotNetBar.Controls.ComboBoxEx)sender;
            connection.SaveSetting(cbo.Tag.ToString(), cbo.SelectedValue.ToString());
        }

        private DataTable ExpandDelimitedRows(DataTable table)
        {
            var tbl = new DataTable();
            var headers = new string[] { "BlackSheetMailingAddress;BlackSheetWorkOrder;", "BlackSheetWorkOrder;BlackSheetRemittanceAdvice;BlackSheetCheck;", "BlackSheetMailingAddress;BlackSheetWorkOrder;", "BlackSheetMailingAddress;BlackSheetWorkOrder;" };
            DataColumn column = tbl.Columns.Add("column", typeof(string));
            foreach (DataRow row in table.Rows)
            {
                // Each array entry acts as a multi-character separator, so OptionsToPrint is cut
                // wherever any of those sequences appears, and empty pieces are dropped.
                var cols = row["OptionsToPrint"].ToString().Split(headers, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < cols.Length; i += 1)
                {
                    if (cols[i].StartsWith("|"))
                        continue;
                    // The filter looks up the piece with "o_" removed, while the stored value
                    // keeps it; a piece is added only when no existing row matches the stripped
                    // form, so "o_Tax" is added unless a row "Tax" exists.
                    if (tbl.Select(string.Format("column='{0}'", cols[i].Replace("o_", string.Empty))).Length == 0)
                    {
                        DataRow r = tbl.NewRow();
                        r["column"] = cols[i];
                        tbl.Rows.Add(r);
                    }
                }
            }
            return tbl;
        }

        private void LoadOptionTables()
        {
            DBConnect lookup = new DBConnect("DRIVERS");
            lookup.Open("RECORDS");
            optionsTable = connection.Select("SELECT * FROM tblQBOptions", 0, 0, "", "", "", false);
            // tblQBOptions must return at least one row, or this throws; the first row's label is
            // replaced before it is copied into tblLabels below.
            optionsTable.Rows[0]["label"] = "Group";
            lookupTable = lookup.Select("SELECT * FROM tblOptions_Drivers", 0, 0, "", "", "", false);
            string sql;
            if (!connection.DataTableEmpty("tblLabels"))
            {
                sql = "SELECT * FROM tblLabels WHERE lange='EN'";
                connection.Execute(sql);
                sql = "SELECT * FROM tblLabels WHERE (labelLevel IN ('Option','Group')) AND (lange='EN')";
                connection.Execute(sql);
                loadedTable = connection.Select("SELECT * FROM tblOptions_Records", 0, 0, "", "", "", false);
                foreach (DataRow gRow in optionsTable.Rows)
                {
                    DataRow dr = loadedTable.NewRow();
                    dr["label"] = gRow["label"];
                    dr["tag"] = gRow["tag"];
                    loadedTable.Rows.Add(dr);
                }
                loadedTable.TableName = "tblLabels";
                loadedTable.EndLoadData();
                connection.SqlUpdateDataTable(loadedTable, false);
                loadedTable = connection.Select("SELECT * FROM tblLabels", 0, 0, "", "", "", false);
            }
            else
            {
                loadedTable = connection.Select("SELECT * FROM tblOptions_Records", 0, 0, "", "", "", false);
                // The rows read from tblOptions_Records are dropped; only the table's schema is
                // kept for building the new rows.
                loadedTable.Rows.Clear();
                loadedTable.TableName = "tblLabels";
                foreach (DataRow gRow in optionsTable.Rows)
                {
                    DataRow dr = loadedTable.NewRow();
                    dr["label"] = gRow["label"];
                    dr["tag"] = gRow["tag"];
                    connection.InsertRow(dr);
                }
                loadedTable = connection.Select("SELECT * FROM tblLabels", 0, 0, "", "", "", false);
            }
            dataGrid.DataSource = loadedTable;
        }
    }
}
