/*
 * Reads and writes named settings rows and updates customer ship-to records in SQL Server, with
 * all SQL text and parameter names fetched from StringResources by numeric key. Each method opens
 * the shared connection through TryOpen, runs one command, and closes it again in a finally block.
 * If TryOpen fails, nothing runs and the method falls back to its default: an empty table, no
 * write, or the initial flag-derived result. The three setting updaters act as upserts: when the
 * UPDATE touches zero rows, they call InsertQuickBookSetting, which does its own open and close
 * cycle.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using Singletons;

namespace TelvoLio
{
    public partial class DBConnect : IDisposable
    {   //--------  Quick Books specific -------------
        /// <summary>
        /// Looks up one setting by name and returns whatever rows the query yields. If the
        /// connection cannot be opened or the query throws, the result is a new DataTable with no
        /// columns or rows, so callers should check Rows.Count before indexing.
        /// </summary>
        public DataTable GetQuickBookSettingAndDisplay(string setting_name)
        {
            string sqlStr = StringResources.GetString(103118);
            DataTable dt = new DataTable();
            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
                    sqlDataAdapter.SelectCommand = new SqlCommand(sqlStr, this.connection);
                    sqlDataAdapter.SelectCommand.Parameters.AddWithValue(StringResources.GetString(102931), setting_name);
                    // Fill works on the already open connection, so the connection stays open
                    // until the finally block closes it.
                    sqlDataAdapter.Fill(dt);
                }
                catch (Exception e)
                {
                    // Exceptions are not rethrown. They go to InstanceHolder1429 with their full
                    // text, a resource string and a flag that differs per method, and the caller
                    // only sees the empty table.
                    InstanceHolder1429.Invoke(e.ToString(), StringResources.GetString(12358), IntConstants.GetFlag(5272));
                }
                finally
                {
                    // close the DB connection
                    CloseConnection();
                }
            }
            return dt;
        }

        /// <summary>
        /// Writes a new settings row with no return value and no check for an existing row of the
        /// same name, so callers learn of success or failure only through the InstanceHolder1429
        /// call. The display argument defaults to an empty string, which AddWithValue sends as an
        /// empty nvarchar, not NULL.
        /// </summary>
        public void InsertQuickBookSetting(string setting_name, string setting_value, string setting_display = "")
        {
            string strSql = StringResources.GetString(103308);
            if (TryOpen())
            {
                try
                {
                    SqlCommand ds = new SqlCommand(strSql, this.connection);
                    ds.Parameters.AddWithValue(StringResources.GetString(102931), setting_name);
                    ds.Parameters.AddWithValue(StringResources.GetString(47074), setting_value);
                    ds.Parameters.AddWithValue(StringResources.GetString(103592), setting_display);
                    ds.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    InstanceHolder1429.Invoke(e.ToString(), StringResources.GetString(12358), IntConstants.GetFlag(5276));
                }
                finally
                {
                    // close the DB connection
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Updates value and display for a setting name, or inserts the row when none matched. The
        /// result starts from one flag and is replaced by another only when the UPDATE completes
        /// without throwing.
        /// </summary>
        public bool UpdateQuickBookSetting(string setting_name, string setting_value, string setting_display = "")
        {
            bool rv = IntConstants.GetFlag(5280) != 0;
            string strSql = StringResources.GetString(103623);
            if (TryOpen())
            {
                try
                {
                    SqlCommand ds = new SqlCommand(strSql, this.connection);
                    // SqlClient binds parameters by name, so adding the value before the name
                    // here, in a different order from the insert, does not change the binding.
                    ds.Parameters.AddWithValue(StringResources.GetString(47074), setting_value);
                    ds.Parameters.AddWithValue(StringResources.GetString(102931), setting_name);
                    ds.Parameters.AddWithValue(StringResources.GetString(103592), setting_display);
                    // Zero affected rows means no row had this name. For example, a first save of
                    // a new setting updates 0 rows, so the insert below creates it with the same
                    // three values.
                    if (ds.ExecuteNonQuery() == 0)
                    {
                        // no rows updated, insert new record
                        this.InsertQuickBookSetting(setting_name, setting_value, setting_display);
                    }
                    // InstanceHolder1429 handles insert exceptions inside InsertQuickBookSetting,
                    // so reaching this assignment shows only that the UPDATE succeeded, not that a
                    // fallback insert did.
                    rv = IntConstants.GetFlag(5284) != 0;
                }
                catch (Exception e)
                {
                    InstanceHolder1429.Invoke(e.ToString(), StringResources.GetString(12358), IntConstants.GetFlag(5288));
                }
                finally
                {
                    // close the DB connection
                    CloseConnection();
                }
            }
            return rv;
        }

        /// <summary>
        /// Same upsert as UpdateQuickBookSetting, but its SQL takes only name and value. A fallback
        /// insert therefore stores an empty display string.
        /// </summary>
        public bool UpdateQuickBookSettingForCustomFields(string setting_name, string setting_value)
        {
            bool rv = IntConstants.GetFlag(5292) != 0;
            string strSql = StringResources.GetString(103885);
            if (TryOpen())
            {
                try
                {
                    SqlCommand ds = new SqlCommand(strSql, this.connection);
                    ds.Parameters.AddWithValue(StringResources.GetString(47074), setting_value);
                    ds.Parameters.AddWithValue(StringResources.GetString(102931), setting_name);
                    if (ds.ExecuteNonQuery() == 0)
                    {
                        this.InsertQuickBookSetting(setting_name, setting_value, "");
                    }
                    rv = IntConstants.GetFlag(5296) != 0;
                }
                catch (Exception e)
                {
                    InstanceHolder1429.Invoke(e.ToString(), StringResources.GetString(12358), IntConstants.GetFlag(5300));
                }
                finally
                {
                    // close the DB connection
                    CloseConnection();
                }
            }
            return rv;

        }

        /// <summary>
        /// Changes only the display text of a setting. If no row matched, it inserts one with an
        /// empty value and the given display. The result follows the same two-flag pattern as the
        /// other updaters.
        /// </summary>
        public bool UpdateQuickBookSettingDisplay(string setting_name, string setting_display)
        {
            bool rv = IntConstants.GetFlag(5304) != 0;
            string strSql = StringResources.GetString(104075);
            if (TryOpen())
            {
                try
                {
                    SqlCommand ds = new SqlCommand(strSql, this.connection);
                    ds.Parameters.AddWithValue(StringResources.GetString(102931), setting_name);
                    ds.Parameters.AddWithValue(StringResources.GetString(103592), setting_display);
                    if (ds.ExecuteNonQuery() == 0)
                    {
                        this.InsertQuickBookSetting(setting_name, string.Empty, setting_display);
                    }
                    rv = IntConstants.GetFlag(5308) != 0;
                }
                catch (Exception e)
                {
                    InstanceHolder1429.Invoke(e.ToString(), StringResources.GetString(12358), IntConstants.GetFlag(5312));
                }
                finally
                {
                    // close the DB connection
                    CloseConnection();
                }
            }
            return rv;
        }

        /// <summary>
        /// Writes ten fields from the row into the record whose key is the separate ID argument.
        /// Each field is read by column name, so a row missing any of these columns throws inside
        /// the try and nothing is written.
        /// </summary>
        public void UpdateCustomerShipTo(string ID, DataRow dr)
        {
            string sqlStr = StringResources.GetString(104273);
            if (TryOpen())
            {
                try
                {
                    SqlCommand ds = new SqlCommand(sqlStr, this.connection);
                    // ToString on a DBNull cell yields an empty string, so null columns are stored
                    // as empty strings rather than SQL NULL.
                    ds.Parameters.AddWithValue(StringResources.GetString(104959), dr[StringResources.GetString(104970)].ToString());
                    ds.Parameters.AddWithValue(StringResources.GetString(104993), dr[StringResources.GetString(105004)].ToString());
                    ds.Parameters.AddWithValue(StringResources.GetString(105027), dr[StringResources.GetString(105038)].ToString());
                    ds.Parameters.AddWithValue(StringResources.GetString(105061), dr[StringResources.GetString(105072)].ToString());
                    ds.Parameters.AddWithValue(StringResources.GetString(105095), dr[StringResources.GetString(105106)].ToString());
                    ds.Parameters.AddWithValue(StringResources.GetString(1155), dr[StringResources.GetString(105129)].ToString());
                    ds.Parameters.AddWithValue(StringResources.GetString(1201), dr[StringResources.GetString(105150)].ToString());
                    ds.Parameters.AddWithValue(StringResources.GetString(105173), dr[StringResources.GetString(105194)].ToString());
                    ds.Parameters.AddWithValue(StringResources.GetString(9686), dr[StringResources.GetString(105227)].ToString());
                    ds.Parameters.AddWithValue(StringResources.GetString(105254), dr[StringResources.GetString(105263)].ToString());
                    ds.Parameters.AddWithValue(StringResources.GetString(21192), ID);
                    ds.ExecuteNonQuery();
                    // Clearing parameters runs only after a successful execute. On an exception
                    // the command is simply dropped.
                    ds.Parameters.Clear();
                }
                catch (Exception e)
                {
                    // Here the exception text alone goes to InstanceHolder752, unlike the setting
                    // methods, which also pass a resource string and a flag.
                    InstanceHolder752.Invoke(e.ToString());
                }
                finally
                {
                    // close the DB connection
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Variant that sends eight fields, read from different column names than the overload
        /// above, and takes the record key from the row itself instead of from a separate argument.
        /// </summary>
        public void UpdateCustomerShipTo(DataRow dr)
        {
            string sqlStr = StringResources.GetString(105284);
            if (TryOpen())
            {
                try
                {
                    SqlCommand ds = new SqlCommand(sqlStr, this.connection);
                    ds.Parameters.AddWithValue(StringResources.GetString(104959), dr[StringResources.GetString(105758)].ToString());
                    ds.Parameters.AddWithValue(StringResources.GetString(104993), dr[StringResources.GetString(105785)].ToString());
                    ds.Parameters.AddWithValue(StringResources.GetString(105027), dr[StringResources.GetString(105812)].ToString());
                    ds.Parameters.AddWithValue(StringResources.GetString(1155), dr[StringResources.GetString(105839)].ToString());
                    ds.Parameters.AddWithValue(StringResources.GetString(1201), dr[StringResources.GetString(105864)].ToString());
                    ds.Parameters.AddWithValue(StringResources.GetString(105173), dr[StringResources.GetString(105891)].ToString());
                    ds.Parameters.AddWithValue(StringResources.GetString(9686), dr[StringResources.GetString(105928)].ToString());
                    ds.Parameters.AddWithValue(StringResources.GetString(105254), dr[StringResources.GetString(105959)].ToString());
                    // The key parameter and the source column are looked up with the same resource
                    // key, so the row's column must carry the same name as the SQL parameter.
                    ds.Parameters.AddWithValue(StringResources.GetString(21192), dr[StringResources.GetString(21192)].ToString());
                    ds.ExecuteNonQuery();
                    ds.Parameters.Clear();
                }
                catch (Exception e)
                {
                    InstanceHolder752.Invoke(e.ToString());
                }
                finally
                {
                    // close the DB connection
                    CloseConnection();
                }
            }
        }
    }
}
