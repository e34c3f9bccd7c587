using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// The chart window's series and counts (written from its callers in ChartFormMain.BuildChartReport), over the table GetNameLists
    /// reads for the same kind ("PW" or "SELLER"): a row's first column names its series and its second its category.
    /// </summary>
    partial class SqlDatabase
    {
        /// <summary>The series of a kind: [0] one entry per series, [1] the series names, [2] their legend texts.</summary>
        public List<string>[] RetrieveTypes(string selection, string title, string dataType)
        {
            List<string>[] lists = { new List<string>(), new List<string>(), new List<string>() };
            foreach (DataRow row in ReadKindTable(dataType).Rows)
            {
                string name = row[0].ToString();
                if (!lists[1].Contains(name))
                {
                    lists[0].Add(name);
                    lists[1].Add(name);
                    lists[2].Add(name);
                }
            }
            return lists;
        }

        /// <summary>The number of rows of a series in a category.</summary>
        public int RetrieveCount(string selection, string title, string series, string category, string dataType)
        {
            int count = 0;
            foreach (DataRow row in ReadKindTable(dataType).Rows)
            {
                if (row[0].ToString() == series && row.Table.Columns.Count > 1 && row[1].ToString() == category)
                    count++;
            }
            return count;
        }

        /// <summary>The number of rows in a category, over all series.</summary>
        public int TotalCount(string selection, string title, string category, string dataType)
        {
            int count = 0;
            foreach (DataRow row in ReadKindTable(dataType).Rows)
            {
                if (row.Table.Columns.Count > 1 && row[1].ToString() == category)
                    count++;
            }
            return count;
        }

        private DataTable ReadKindTable(string dataType)
        {
            string table = dataType == "PW" ? "acusistw3_mssql.PWDetailData" : dataType == "SELLER" ? "acusistw3_mssql.SellerData" : "";
            DataTable result = new DataTable();
            if (table.Length > 0 && OpenConnection())
            {
                try
                {
                    new SqlDataAdapter("SELECT * FROM " + table, connection).Fill(result);
                }
                finally
                {
                    connection.Close();
                }
            }
            return result;
        }
    }
}
