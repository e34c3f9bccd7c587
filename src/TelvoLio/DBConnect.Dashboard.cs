using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio
{
    /// <summary>
    /// Members the dashboard, inquiry and generator windows call on DBConnect (written from their callers).
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>
        /// The width the inquiry grid gives each of its columns (OldInquiry); starts at the grid column's own default width.
        /// </summary>
        public int DefaultColumnWidth { get; set; } = 100;

        /// <summary>A desktop alert with its text, id, showing time, start delay, colour and position; the caller shows it.</summary>
        public static DesktopAlertMessage mydesktopalert(string text, long alertId, int autoCloseSeconds, int delayMilliseconds,
            eDesktopAlertColor color, eAlertPosition position)
        {
            return new DesktopAlertMessage(text, alertId, autoCloseSeconds, delayMilliseconds, color, position);
        }

        /// <summary>
        /// Rows of a query over a date range (QuickView): as Select, with the two dates bound as @para_date_1 and @para_date_2
        /// besides @para_int_1, @para_int_2 and @para_string_1; purgeEmpty drops rows as Select does.
        /// </summary>
        public DataTable GetData(string query, int para_int_1, int para_int_2, DateTime para_date_1, DateTime para_date_2,
            string para_string_1, bool purgeEmpty)
        {
            DataTable dt = new DataTable();
            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter sda = new SqlDataAdapter();
                    sda.SelectCommand = new SqlCommand(query, connection);
                    sda.SelectCommand.Parameters.AddWithValue("@para_int_1", para_int_1);
                    sda.SelectCommand.Parameters.AddWithValue("@para_int_2", para_int_2);
                    sda.SelectCommand.Parameters.AddWithValue("@para_date_1", para_date_1);
                    sda.SelectCommand.Parameters.AddWithValue("@para_date_2", para_date_2);
                    sda.SelectCommand.Parameters.AddWithValue("@para_string_1", para_string_1 ?? string.Empty);
                    sda.Fill(dt);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), StringResources.GetString(12358), (MessageBoxButtons)IntConstants.GetFlag(3652));
                }
                finally
                {
                    CloseConnection();
                    if (purgeEmpty)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i].IsNull(IntConstants.GetFlag(3660)))
                            {
                                dt.Rows[i].Delete();
                            }
                        }
                        dt.AcceptChanges();
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Stores a value in a one-value table (RandomGen keeps its pool in randomvalues): updates the column of the table's
        /// rows, or adds a row when there is none. The column is the given one, else the table's first column. True when stored.
        /// </summary>
        public bool Update(string tableName, string value, string columnName = null)
        {
            string table = "[" + (tableName ?? string.Empty).Replace("]", "]]") + "]";
            bool stored = false;
            if (TryOpen())
            {
                try
                {
                    if (string.IsNullOrEmpty(columnName))
                    {
                        using (SqlDataReader reader = new SqlCommand("SELECT TOP 0 * FROM " + table, connection).ExecuteReader(CommandBehavior.SchemaOnly))
                        {
                            columnName = reader.GetName(0);
                        }
                    }
                    string column = "[" + columnName.Replace("]", "]]") + "]";
                    SqlCommand update = new SqlCommand("UPDATE " + table + " SET " + column + " = @value", connection);
                    update.Parameters.AddWithValue("@value", value ?? string.Empty);
                    if (update.ExecuteNonQuery() == 0)
                    {
                        SqlCommand insert = new SqlCommand("INSERT INTO " + table + " (" + column + ") VALUES (@value)", connection);
                        insert.Parameters.AddWithValue("@value", value ?? string.Empty);
                        insert.ExecuteNonQuery();
                    }
                    stored = true;
                }
                catch (Exception ex)
                {
                    Log.add(ex.ToString(), "DBConnect", 0);
                }
                finally { CloseConnection(); }
            }
            return stored;
        }
    }
}
