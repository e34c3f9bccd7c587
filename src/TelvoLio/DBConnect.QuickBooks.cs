using System;
using System.Data;

namespace TelvoLio
{
    /// <summary>
    /// Calls of the QuickBooks windows that no file of the tree holds (written from their callers).
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>
        /// Points this connection at the named catalog (QBOptionsUC.LoadOptionTables: new DBConnect("DRIVERS").Open("RECORDS")), as the
        /// constructor does with its catalog; the queries still open the program's server connection, as every DBConnect does.
        /// </summary>
        public void Open(string para_string_1)
        {
            Catalog = para_string_1;
            Initialize();
        }

        /// <summary>
        /// Rows of a query (QBComboBox: ("od", its select, its display column)) as a table of the given name whose default
        /// view is sorted by the given column; empty fields are kept.
        /// </summary>
        public DataTable OpenTable(string para_string_1, string para_string_2, string para_string_3)
        {
            DataTable table = Select(para_string_2, 0, 0, "", "", "", false);
            table.TableName = para_string_1 ?? string.Empty;
            if (!string.IsNullOrEmpty(para_string_3) && table.Columns.Contains(para_string_3))
            {
                table.DefaultView.Sort = "[" + para_string_3 + "]";
            }
            return table;
        }

        /// <summary>
        /// Links a name the program uses for an item (QBBill: a bill line's class; the FFL invoice: an order's item) to
        /// the QuickBooks item found for it (QBItemsxRef, keyed by sku, as GetQBItemID reads it): the link already kept for
        /// the name is updated, else a new one is made, so matching a name again adds no second link.
        /// </summary>
        public void UpdateOrCreateDealerLOAItemClassName(string sku, string qbitem_id, string qbitem)
        {
            DataTable link = Select("SELECT TOP 1 id FROM QBItemsxRef WHERE sku = @para_string_1", 0, 0, sku, "", "", false);
            if (link.Rows.Count > 0)
            {
                UpdateQBItemxRef(Convert.ToInt32(link.Rows[0][0]), qbitem_id, qbitem);
            }
            else
            {
                InsertQBItemxRef(sku, qbitem_id, qbitem);
            }
        }

        /// <summary>
        /// Stores a customer's ship-to row (ShipToAddress: a row of the table named CustomerShipTo, keyed by the QuickBooks
        /// id QBShipToId): the row's columns update the stored row with that id, or make a new one when there is none. All
        /// values go as parameters.
        /// </summary>
        public void upSertQBShipTo(DataRow para_row_1)
        {
            UpsertRow(para_row_1, "QBShipToId");
        }

        /// <summary>
        /// Writes a row to its table (TableName): its columns update the stored row whose key column holds the row's key,
        /// or make a new one when there is none. All values go as parameters.
        /// </summary>
        private void UpsertRow(DataRow para_row_1, string key)
        {
            DataTable shape = para_row_1.Table;
            string table = "[" + shape.TableName.Replace("]", "]]") + "]";
            var sets = new System.Collections.Generic.List<string>();
            var names = new System.Collections.Generic.List<string>();
            var values = new System.Collections.Generic.List<string>();
            for (int i = 0; i < shape.Columns.Count; i++)
            {
                string column = "[" + shape.Columns[i].ColumnName.Replace("]", "]]") + "]";
                names.Add(column);
                values.Add("@p" + i);
                if (shape.Columns[i].ColumnName != key)
                {
                    sets.Add(column + " = @p" + i);
                }
            }
            string update = "UPDATE " + table + " SET " + string.Join(", ", sets) + " WHERE [" + key + "] = @key";
            string insert = "INSERT INTO " + table + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", values) + ")";
            if (TryOpen())
            {
                try
                {
                    foreach (string sql in new[] { update, insert })
                    {
                        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, connection);
                        for (int i = 0; i < shape.Columns.Count; i++)
                        {
                            cmd.Parameters.AddWithValue("@p" + i, para_row_1[i] ?? DBNull.Value);
                        }
                        cmd.Parameters.AddWithValue("@key", shape.Columns.Contains(key) ? para_row_1[key] : DBNull.Value);
                        if (cmd.ExecuteNonQuery() > 0)
                        {
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.add(ex.ToString(), "DBConnect", 0);
                }
                finally { CloseConnection(); }
            }
        }

        /// <summary>
        /// Keeps a QuickBooks list just read (QbResultWriter: the customers with their standardized addresses) in the
        /// local copy of that list, the table named as the list (TableName): each row updates the stored row with its ID or
        /// makes a new one (Update(DataRow)). True once every row is handed on.
        /// </summary>
        public bool updateQbLogbyDataTable(DataTable para_table_1)
        {
            foreach (DataRow row in para_table_1.Rows)
            {
                Update(row);
            }
            return true;
        }
    }
}
