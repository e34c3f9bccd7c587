using System;
using System.Data;

namespace TelvoLio
{
    /// <summary>
    /// Calls of the 011 QuickBooks windows whose statements are not shipped: each says so when called (written from its callers).
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>Called from 011/QBAcquire/QBBill.2.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void AddInvoiceAutoCompleteVendor(int para_int_1, string para_string_1, string para_string_2)
        {
            throw new NotSupportedException("DBConnect.AddInvoiceAutoCompleteVendor: its statement is not shipped");
        }

        /// <summary>
        /// Points this connection at the named catalog (011 QBOptionsUC.3: new DBConnect("DRIVERS").Open("RECORDS")), as the
        /// constructor does with its catalog; the queries still open the program's server connection, as every DBConnect does.
        /// </summary>
        public void Open(string para_string_1)
        {
            Catalog = para_string_1;
            Initialize();
        }

        /// <summary>Called from 011/QBMappings/ManageQBMappings.5.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void OpenEditor(string para_string_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3, string para_string_4)
        {
            throw new NotSupportedException("DBConnect.OpenEditor: its statement is not shipped");
        }

        /// <summary>
        /// Rows of a query (011 QBComboBox: ("od", its select, its display column)) as a table of the given name whose default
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

        /// <summary>Called from 011/QBAcquire/QBBill.3.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void UpdateOrCreateDealerLOAItemClassName(string para_string_1, string para_string_2, string para_string_3)
        {
            throw new NotSupportedException("DBConnect.UpdateOrCreateDealerLOAItemClassName: its statement is not shipped");
        }

        /// <summary>Called from 011/QBCustomer/AddQBCustomer.4.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public void parseInsertRows(string para_string_1, string para_string_2, string para_string_3)
        {
            throw new NotSupportedException("DBConnect.parseInsertRows: its statement is not shipped");
        }

        /// <summary>
        /// Stores a customer's ship-to row (011 ShipToAddress: a row of the table named CustomerShipTo, keyed by the QuickBooks
        /// id QBShipToId): the row's columns update the stored row with that id, or make a new one when there is none. All
        /// values go as parameters.
        /// </summary>
        public void upSertQBShipTo(DataRow para_row_1)
        {
            const string key = "QBShipToId";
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
                        cmd.Parameters.AddWithValue("@key", para_row_1[key] ?? DBNull.Value);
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

        /// <summary>Called from 011/Singletons/QbResultWriter.cs. What it reads or writes is not shipped and cannot be worked out from its name, callers or the schema.</summary>
        public bool updateQbLogbyDataTable(DataTable para_table_1)
        {
            throw new NotSupportedException("DBConnect.updateQbLogbyDataTable: its statement is not shipped");
        }
    }
}
