/*
 * Both methods write one row's values to the database over this class's shared connection. Each
 * opens it with TryOpen, does nothing if that fails, and closes it in a finally block however the
 * command ends. UpdateNewFirearm runs fixed command text with parameters read from the first row
 * of a DataTable plus a passed-in id. UpdateRow builds its command text at run time from the row's
 * table and columns. Errors are not rethrown: the first method logs them and the second shows a
 * message built from the exception.
 */
namespace TelvoLio
{
    using Singletons;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public partial class DBConnect : IDisposable
    {
        /// <summary>
        /// Only Rows[0] is read. An empty dataDT makes that index throw inside the try, so the
        /// error is logged and nothing is written.
        /// </summary>
        public void UpdateNewFirearm(DataTable dataDT, int tempID)
        {
            string CommandText = StringResources.GetString(88955);
            if (this.TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(CommandText, this.connection);
                    // Most values are passed as strings through ToString, so a DBNull cell arrives
                    // as an empty string rather than as a database null.
                    SqlParameter parameter = cmd.Parameters.Add(StringResources.GetString(90159), dataDT.Rows[0][StringResources.GetString(90159)].ToString());
                    // Unlike its neighbours, this parameter is typed explicitly as VarChar, and
                    // its value goes through Bayberry.Parse instead of being passed as the raw
                    // string.
                    cmd.Parameters.Add(StringResources.GetString(49609), SqlDbType.VarChar).Value = Bayberry.Parse(dataDT.Rows[0][StringResources.GetString(11358)].ToString());
                    cmd.Parameters.Add(StringResources.GetString(90182), dataDT.Rows[0][StringResources.GetString(12001)].ToString());
                    SqlParameter parameter2 = cmd.Parameters.Add(StringResources.GetString(90211), dataDT.Rows[0][StringResources.GetString(11972)].ToString());
                    SqlParameter parameter3 = cmd.Parameters.Add(StringResources.GetString(90240), dataDT.Rows[0][StringResources.GetString(12030)].ToString());
                    SqlParameter parameter4 = cmd.Parameters.Add(StringResources.GetString(90263), dataDT.Rows[0][StringResources.GetString(12053)].ToString());
                    cmd.Parameters.Add(StringResources.GetString(90288), dataDT.Rows[0][StringResources.GetString(12078)].ToString());
                    cmd.Parameters.Add(StringResources.GetString(90309), dataDT.Rows[0][StringResources.GetString(49634)].ToString());
                    SqlParameter parameter5 = cmd.Parameters.Add(StringResources.GetString(90330), dataDT.Rows[0][StringResources.GetString(49655)].ToString());
                    // tempID is the one value not read from the table, and it is passed as an int.
                    SqlParameter parameter7 = cmd.Parameters.Add(StringResources.GetString(90353), tempID);
                    int num = cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    InstanceHolder1429.LogError(ex.ToString(), StringResources.GetString(12358), IntConstants.GetFlag(4652));
                }
                finally
                {
                    this.CloseConnection();
                }
            }
        }

        /// <summary>
        /// The column named by where is left out of the per-column fragments and parameters. It is
        /// added once at the end, with its value taken from the same row.
        /// </summary>
        public void UpdateRow(DataRow row, string where)
        {
            if (this.TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = this.connection;
                    StringBuilder sql = new StringBuilder();
                    sql.Append(string.Concat(StringResources.GetString(63291), row.Table.ToString(), StringResources.GetString(90366)));
                    // For example, with columns Id, Name and Qty and where "Id", only Name and Qty
                    // add a fragment and a parameter, each parameter named after its column.
                    for (int i = 0; i < row.Table.Columns.Count; i++)
                    {
                        // This is an ordinal, case-sensitive comparison. A where that differs from
                        // the column name only in case is not skipped here.
                        if (!row.Table.Columns[i].ColumnName.Equals(where))
                        {
                            // The last column written takes a different closing fragment from the
                            // rest.
                            if (Utility.IsLastSetColumn(row.Table, i, where))
                            {
                                string[] values = new string[] { StringResources.GetString(90377), row.Table.Columns[i].ColumnName, StringResources.GetString(90380), row.Table.Columns[i].ColumnName, StringResources.GetString(626) };
                                sql.Append(string.Concat(values));
                                SqlParameter parameter3 = cmd.Parameters.Add(row.Table.Columns[i].ColumnName, row[row.Table.Columns[i].ColumnName]);
                            }
                            else
                            {
                                string[] values = new string[] { StringResources.GetString(90377), row.Table.Columns[i].ColumnName, StringResources.GetString(90380), row.Table.Columns[i].ColumnName, StringResources.GetString(651) };
                                sql.Append(string.Concat(values));
                                SqlParameter parameter2 = cmd.Parameters.Add(row.Table.Columns[i].ColumnName, row[row.Table.Columns[i].ColumnName]);
                            }
                        }
                    }
                    sql.Append(string.Concat(StringResources.GetString(90391), where, StringResources.GetString(90380), where));
                    // If where names no column, Columns[where] is null and indexing the row with
                    // it throws, which the catch turns into a shown message.
                    SqlParameter parameter = cmd.Parameters.Add(where, row[row.Table.Columns[where]]);
                    cmd.CommandText = sql.ToString();
                    object result = cmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    InstanceHolder752.Show(InstanceHolder1163.GetMessage(ex));
                }
                finally
                {
                    this.CloseConnection();
                }
            }
        }
    }
}
