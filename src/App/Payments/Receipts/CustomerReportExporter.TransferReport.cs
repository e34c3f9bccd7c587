using System;
using System.Data;

namespace App.Payments.Receipts
{
    internal sealed partial class CustomerReportExporter
    {
        /// <summary>
        /// The report of a batch of NFA transfers (the FFL disposition window's save): a header with the date, the
        /// report's name and its number, then the batch's firearms, the dealer, the receiving licensee and the
        /// store, each a table of the report.
        /// </summary>
        public DataSet CreateReport(DateTime date, DataTable items, string name, DataTable dealer, DataTable parent, DataTable store, int number)
        {
            DataSet report = new DataSet(name);
            DataTable header = new DataTable("Header");
            header.Columns.Add("Date", typeof(DateTime));
            header.Columns.Add("Name", typeof(string));
            header.Columns.Add("Number", typeof(int));
            header.Rows.Add(date, name, number);
            report.Tables.Add(header);
            AddCopy(report, items, "Dispositions");
            AddCopy(report, dealer, "Dealer");
            AddCopy(report, parent, "Parent");
            AddCopy(report, store, "Store");
            return report;
        }

        private static void AddCopy(DataSet report, DataTable table, string name)
        {
            if (table == null)
                return;
            DataTable copy = table.Copy();
            copy.TableName = name;
            report.Tables.Add(copy);
        }
    }
}
