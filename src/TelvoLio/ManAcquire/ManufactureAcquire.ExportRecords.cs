/*
 * Checks result rows, defines the columns of historyTable and logs each export. ExportRecords does
 * nothing when historyTable is empty. Otherwise it passes the table and the acquire date to
 * queryComposer.ExportSummary and hands the returned file name to WriteWorkbook, which fills one
 * log row and saves it through dataAccess. WriteWorkbook reads the "Rule No." column that
 * AddResultColumns creates, so that column must exist before an export. OnDataChanged reruns
 * AcquireManufactureRows only when itemsTable has rows.
 */
using DevComponents.DotNetBar;
using System;
using System.Data;
using System.IO;
using DataAccess;

namespace TelvoLio.ManAcquire
{
    public partial class ManufactureAcquire : OfficeForm
    {
        /// <summary>
        /// Returns false when any of columns 0, 2, 3, 4 or 6 is empty, because ToString of DBNull
        /// gives an empty string. Column 1 and any column after 6 are never checked. An empty
        /// column 5 fails only when dataAccess.FindValue for Selectedrule equals one given resource
        /// string. The loop does not stop at the first failure, so every column is visited and
        /// logged.
        /// </summary>
        private bool ValidateRow(DataRow dr, string Selectedrule)
        {
            bool res = true;

            for (int f = 0; f < dr.ItemArray.Length; f++)
            {
                switch (f)
                {
                    case 0:
                        if (string.IsNullOrEmpty(dr[f].ToString()))
                        {
                            res = false;
                        }
                        break;
                    case 2:
                        if (string.IsNullOrEmpty(dr[f].ToString()))
                        {
                            res = false;
                        }
                        break;
                    case 3:
                        if (string.IsNullOrEmpty(dr[f].ToString()))
                        {
                            res = false;
                        }
                        break;
                    case 4:
                        if (string.IsNullOrEmpty(dr[f].ToString()))
                        {
                            res = false;
                        }
                        break;
                    case 5:
                        if (string.IsNullOrEmpty(dr[f].ToString()))
                        {
                            if (dataAccess.FindValue(Selectedrule) == ResourceStrings.GetString(93367)) res = false;
                        }
                        break;
                    case 6:
                        if (string.IsNullOrEmpty(dr[f].ToString()))
                        {
                            res = false;
                        }
                        break;
                }
                // Runs for every column, valid or not, writing its index and value.
                Console.WriteLine(ResourceStrings.GetString(93370), f, dr[f]);
            }

            return res;

        }

        /// <summary>
        /// Column order matters: ValidateRow checks fields by position, so index 0 is "Rule No."
        /// and index 5 is "Value_01".
        /// </summary>
        private void AddResultColumns()
        {
            historyTable.Columns.Add("Rule No.", typeof(System.Int32));
            historyTable.Columns.Add("SR_ID", typeof(System.String));
            historyTable.Columns.Add("Sample No.", typeof(string));
            historyTable.Columns.Add("Spec", typeof(string));
            historyTable.Columns.Add("Spec Name", typeof(string));
            historyTable.Columns.Add("Value_01", typeof(string));
            historyTable.Columns.Add("Unit_01", typeof(string));
            historyTable.Columns.Add("Value_02", typeof(string));
        }

        private void ExportRecords()
        {
            if (historyTable.Rows.Count <= 0)
            {
                return;
            }
            WriteWorkbook(queryComposer.ExportSummary(acquireDateInput.Value, historyTable, DisplayName, 0));
        }

        private void WriteWorkbook(string fileName)
        {
            // The new row is inserted at index 0, and only that row is filled and saved.
            DataTable logTable = dataAccess.FillPagedTable(ResourceStrings.GetString(93395), 0, 0, string.Empty, string.Empty, false);
            logTable.TableName = ResourceStrings.GetString(93496);
            logTable.Rows.InsertAt(logTable.NewRow(), 0);
            logTable.Rows[0][ResourceStrings.GetString(26212)] = 0;
            logTable.Rows[0][ResourceStrings.GetString(26231)] = comboBox.SelectedValue;
            logTable.Rows[0][ResourceStrings.GetString(26252)] = DateTime.Now;
            logTable.Rows[0][ResourceStrings.GetString(26277)] = Path.GetFileName(fileName);
            logTable.Rows[0][ResourceStrings.GetString(26296)] = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), ResourceStrings.GetString(34517));
            logTable.Rows[0][ResourceStrings.GetString(26315)] = 0;

            // Each rule number is followed by a separator. Substring then drops the final
            // character, the trailing separator when it is one character long. ExportRecords calls
            // this only when historyTable has rows, so the string is never empty here.
            string ruleNumbers = string.Empty;
            foreach (DataRow dr in historyTable.Rows)
            {
                ruleNumbers = string.Concat(ruleNumbers, dr["Rule No."].ToString(), ResourceStrings.GetString(93515));
            }

            logTable.Rows[0][ResourceStrings.GetString(26328)] = ruleNumbers.Substring(0, ruleNumbers.Length - 1);
            // Reads "Rule No." from the combo box's data table row at the selected index, not from
            // historyTable.
            logTable.Rows[0][ResourceStrings.GetString(5738)] = Convert.ToInt32(comboBox.ComboDataDT.Rows[comboBox.SelectedIndex]["Rule No."]);
            logTable.AcceptChanges();
            dataAccess.SaveRow(logTable.Rows[0]);
        }

        /// <summary>
        /// Does nothing while itemsTable is empty.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            if (itemsTable.Rows.Count > 0)
            {
                AcquireManufactureRows();
            }
        }

        /// <summary>
        /// When disposing is true, frees the designer component container, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
