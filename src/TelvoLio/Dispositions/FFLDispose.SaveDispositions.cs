/*
 * Builds and shows disposition reports for the rows in dispositionTable. It looks up a parent
 * record keyed by the text in codeValidator and a dealer record keyed by a value from the shared
 * constants table, using the same FFLParent query for both. It then adds extra columns to each
 * result and fills them from the source table, a dialog, or the constants table. Both lookups are
 * passed into every report. When the rows are not reported as one table, they are split into a
 * DataSet whose tables are each saved, reported and logged in turn, with the parent's count column
 * refreshed between passes.
 */
using App.Payments.Receipts;
using TelvoLio.NFA;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    public partial class FFLDispose : UserControl
    {
        private void SaveDispositions()
        {
            // Too few rows means there is nothing to save, so the method exits before any database
            // call or dialog.
            if (dispositionTable.Rows.Count <= ConstantResolver.GetValue(26560))
            {
                return;
            }
            string EIN = codeValidator.Text;
            // The separator array is sized and filled from resolved constants. Indexing into parts
            // below throws IndexOutOfRangeException if the code text yields fewer pieces than the
            // indexes read.
            char[] separator = new char[ConstantResolver.GetValue(26564)];
            separator[ConstantResolver.GetValue(26568)] = (char)ConstantResolver.GetValue(26572);
            string[] parts = EIN.Split(separator);

            // Parents are matched on the first three characters of DlrCustID. The same query text
            // is reused unchanged for the dealer lookup.
            string query = "SELECT DlrCustID,DlrCount FROM FFLParent WHERE SUBSTRING(DlrCustID, 1, 3)=@Param;";
            DataTable dtParent = DBConnect.GetParentValuesByDates(dbConnection, query, ConstantResolver.GetValue(26576), ConstantResolver.GetValue(26580), parts[ConstantResolver.GetValue(26584)], parts[ConstantResolver.GetValue(26588)], parts[ConstantResolver.GetValue(26592)], ConstantResolver.GetValue(26596) != 0);

            // These columns are added after the query returns so the assignments below have a
            // target, since writing to a column that does not exist throws.
            DataColumn colFFL = dtParent.Columns.Add(DefaultValues.GetString(17638), typeof(string));
            DataColumn colType = dtParent.Columns.Add(DefaultValues.GetString(18220), typeof(string));
            DataColumn colEIN = dtParent.Columns.Add(DefaultValues.GetString(18904), typeof(string));

            // If either value is empty or null on the source row, the user supplies both through
            // ExtraVendorInfoDialog. Otherwise both are copied straight across.
            if (string.IsNullOrEmpty(Convert.ToString(sourceTable.Rows[ConstantResolver.GetValue(26600)][DefaultValues.GetString(17638)]))
                || string.IsNullOrEmpty(Convert.ToString(sourceTable.Rows[ConstantResolver.GetValue(26604)][DefaultValues.GetString(18220)])))
            {
                var dlgExtra = new ExtraVendorInfoDialog(Convert.ToInt32(sourceTable.Rows[ConstantResolver.GetValue(26608)][DefaultValues.GetString(2289)]));
                try
                {
                    // The dialog's text box and structure are read after it closes. The finally
                    // block disposes it even if those reads throw.
                    var result = dlgExtra.ShowDialog();
                    dtParent.Rows[ConstantResolver.GetValue(26612)][DefaultValues.GetString(17638)] = dlgExtra.textBoxEIN.Text;
                    dtParent.Rows[ConstantResolver.GetValue(26616)][DefaultValues.GetString(18220)] = dlgExtra.structure;
                }
                finally
                {
                    if (dlgExtra != null)
                        dlgExtra.Dispose();
                }
            }
            else
            {
                dtParent.Rows[ConstantResolver.GetValue(26620)][DefaultValues.GetString(17638)] = Convert.ToString(sourceTable.Rows[ConstantResolver.GetValue(26624)][DefaultValues.GetString(17638)]);
                dtParent.Rows[ConstantResolver.GetValue(26628)][DefaultValues.GetString(18220)] = Convert.ToString(sourceTable.Rows[ConstantResolver.GetValue(26632)][DefaultValues.GetString(18220)]);
            }

            DataRow drNewParent = dtParent.Rows[ConstantResolver.GetValue(26636)];
            string countColumn = DefaultValues.GetString(18904);
            // ParseCount turns the stored text into the number written to the count column.
            // AcceptChanges then clears the row's pending-edit state before the table is handed to
            // reports.
            int nextCount = ParseCount(Convert.ToString(dtParent.Rows[ConstantResolver.GetValue(26640)][DefaultValues.GetString(18220)]));
            drNewParent[countColumn] = nextCount;
            dtParent.AcceptChanges();

            // The dealer key comes from the constants table and is split the same way as the code
            // text, so the same index rule applies.
            string dealerInfo = Convert.ToString(ConstantProvider.GetTable().Rows[ConstantResolver.GetValue(26644)][DefaultValues.GetString(1350)]);
            char[] delimArray = new char[ConstantResolver.GetValue(26648)];
            delimArray[ConstantResolver.GetValue(26652)] = (char)ConstantResolver.GetValue(26656);
            parts = dealerInfo.Split(delimArray);
            DataTable dtDealer = DBConnect.GetParentValuesByDates(dbConnection, query, ConstantResolver.GetValue(26660), ConstantResolver.GetValue(26664), parts[ConstantResolver.GetValue(26668)], parts[ConstantResolver.GetValue(26672)], parts[ConstantResolver.GetValue(26676)], ConstantResolver.GetValue(26680) != 0);
            DataColumn colDealerFFL = dtDealer.Columns.Add(DefaultValues.GetString(17638), typeof(string));
            dtDealer.Columns.Add(DefaultValues.GetString(18220), typeof(string));
            dtDealer.Rows[ConstantResolver.GetValue(26684)][DefaultValues.GetString(17638)] = Convert.ToString(ConstantProvider.GetTable().Rows[ConstantResolver.GetValue(26688)][DefaultValues.GetString(17638)]);
            dtDealer.Rows[ConstantResolver.GetValue(26692)][DefaultValues.GetString(18220)] = Convert.ToString(ConstantProvider.GetTable().Rows[ConstantResolver.GetValue(26696)][DefaultValues.GetString(17544)]);
            dtDealer.AcceptChanges();

            // count is passed to each report. In the loop it advances once per table and is
            // compared with the table total to decide whether another pass follows.
            int count = ConstantResolver.GetValue(26700);
            // When the row count matches the resolved constant, the whole table is reported and
            // logged once. No split and no TableUpdater call happen on this path.
            if (dispositionTable.Rows.Count == ConstantResolver.GetValue(26704))
            {
                ShowReport(reportFactory.CreateReport(dateFilter.Value, dispositionTable, ReportName, dtDealer, dtParent, ConstantProvider.GetTable(), count), dispositionTable);
                ProgressReporter.Log(dbConnection, currentId, DefaultValues.GetString(75856), ConstantResolver.GetValue(26708), dateFilter.Value);
                return;
            }

            DataSet dsSplit = BuildDataSet();
            int totalRecords = dsSplit.Tables.Count;
            foreach (DataTable table in dsSplit.Tables)
            {
                // Each split table is saved before its report is built, so an exception from
                // Update stops the loop before that table's report is shown.
                TableUpdater.Update(dbConnection, table, currentId);
                ShowReport(reportFactory.CreateReport(dateFilter.Value, table, ReportName, dtDealer, dtParent, ConstantProvider.GetTable(), count), table);
                ProgressReporter.Log(dbConnection, currentId, DefaultValues.GetString(75856), ConstantResolver.GetValue(26712), dateFilter.Value);
                count += ConstantResolver.GetValue(26716);
                // The report reset and count refresh run only while more tables remain, so the
                // last report is left as shown.
                if (count < totalRecords)
                {
                    ResetReport();
                    DataRow drNextParent = dtParent.Rows[ConstantResolver.GetValue(26720)];
                    string nextColumn = DefaultValues.GetString(18904);
                    nextCount = ParseCount(Convert.ToString(dtParent.Rows[ConstantResolver.GetValue(26724)][DefaultValues.GetString(18220)]));
                    drNextParent[nextColumn] = nextCount;
                    dtParent.AcceptChanges();
                }
            }
        }
    }
}
