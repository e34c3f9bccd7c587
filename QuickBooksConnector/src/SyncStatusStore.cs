/*
 * Records per-table synchronization status (last modification time, last run time, a one-character
 * status and free text) in a cache database table keyed by table name. The constructor resolves a
 * SqlDialect, opens one connection with pooling turned off where possible, reads the parameter
 * prefix and creates EVDEFEN_SYNC_STATUS if needed. GetStatus, SaveStatus and DeleteStatus then
 * run parameterized commands over that same connection, naming parameters as the prefix plus p1,
 * p2 and so on, in list order. Disconnect closes it, and the static helpers rewrite one key of a
 * connection string.
 */
using System;
using System.IO;
using System.Data;
using System.Data.Common;

namespace QuickBooksConnector
{
    /// <summary>
    /// Keeps one row per synchronized table in EVDEFEN_SYNC_STATUS. The constructor opens the
    /// cache connection, and the store then reuses that single connection for every call.
    /// </summary>
    class SyncStatusStore
    {
        #region Properties...
        /// <summary>
        /// Chosen in initializeCache; it supplies connections, SQL translation, column type names
        /// and the parameter prefix.
        /// </summary>
        private SqlDialect _cacheProviderFactory;
        private DbConnection _cacheConnection;
        private string _cacheConnProviderName;
        private string _cacheConnString;
        /// <summary>
        /// The dialect's parameter prefix. Every placeholder is this prefix followed by p and a
        /// 1-based position.
        /// </summary>
        private string _param;
        /// <summary>
        /// Set to true only after the connection reports Open; while it is true, initializeCache
        /// returns immediately.
        /// </summary>
        private bool _cacheConnStatus;
        #endregion

        #region Fields...

        /// <summary>
        /// One status row. Null times and other null fields are left out of an UPDATE, while empty
        /// strings are written.
        /// </summary>
        public sealed class SyncStatusRecord
        {
            public string TableName;
            public DateConverter LastModTime;
            public DateConverter LastRunTime;
            public string Status;
            public string Info;

            /// <summary>
            /// Defaults are empty strings and null times, so an unset status or info is stored as
            /// an empty string rather than NULL.
            /// </summary>
            public SyncStatusRecord() : this("", null, null, "", "") { }

            public SyncStatusRecord(string tableName, DateConverter lastModTime, DateConverter lastRunTime, string status, string info)
            {
                this.TableName = tableName;
                this.LastModTime = lastModTime;
                this.LastRunTime = lastRunTime;
                this.Status = status;
                this.Info = info;
            }
        }

        #endregion

        #region constructor/destructor
        public SyncStatusStore(string cacheConnProviderName, string cacheConnString)
        {
            _cacheConnProviderName = cacheConnProviderName;
            _cacheConnString = cacheConnString;
            _cacheConnStatus = false;

            // Opening the connection and creating the table happen here, so construction throws
            // when the cache settings cannot produce a connection.
            initializeCache();
        }
        #endregion

        #region Cache accessors...
        private bool initializeCache()
        {
            if (_cacheConnStatus)
                return true;

            // With no provider name the dialect stays null, and the check below throws.
            if (!String.IsNullOrEmpty(_cacheConnProviderName))
            {
                _cacheProviderFactory = SqlDialect.FromProviderName(_cacheConnProviderName);

                if (_cacheProviderFactory == null)
                {
                    // A provider name that FromProviderName does not recognize is still used,
                    // through the OleDb dialect with that name set on it.
                    _cacheProviderFactory = SqlDialect.Create(DialectType.OleDb);
                    _cacheProviderFactory.SetProviderName(_cacheConnProviderName);
                }
            }

            if (_cacheProviderFactory != null && !String.IsNullOrEmpty(_cacheConnString))
            {
                //turn off pooling by default
                try
                {
                  // RewriteQuery sets Pooling to False only when the string already has a Pooling
                  // key. If rewriting or creating the connection throws, the original string is
                  // used unchanged.
                  _cacheConnection = _cacheProviderFactory.CreateConnection(RewriteQuery(_cacheConnString, "Pooling", "False"));
                }
                catch (Exception) {
                  _cacheConnection = _cacheProviderFactory.CreateConnection(_cacheConnString);
                }

                _cacheConnection.Open();
                _cacheConnStatus = (_cacheConnection.State == System.Data.ConnectionState.Open);
            }

            if (_cacheConnection == null || _cacheProviderFactory == null)
                throw new Exception("Couldn't create a cache connection, please make sure you have set the cache settings properly.");

            _param = _cacheProviderFactory.GetParameterPrefix();

            // Returns whether the status table exists or was created; a failed CREATE throws from
            // executeNonQueryAndReturnTrue rather than returning false.
            return createCacheTablesIfNotExist();
        }

        private bool doesCacheTableExist(string tableName)
        {
            if (_cacheConnection == null || _cacheProviderFactory == null)
            {
                return false;
            }

            tableName = _cacheProviderFactory.GetCommandBuilder().QuoteIdentifier(tableName);
            // WHERE 0=1 returns no rows, so the query only tests whether the table can be selected
            // from; any exception is taken to mean the table is missing.
            string q = "SELECT * FROM " + tableName + " WHERE 0=1";

            DbDataReader reader = null;
            bool exists = false;

            try
            {
                DbCommand command = _cacheConnection.CreateCommand();
                command.CommandText = q;
                reader = command.ExecuteReader();
                exists = true;
            }
            catch
            {
                exists = false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return exists;
        }



        /// <summary>
        /// Create all tables, indexes, and other objects used by the SyncStatusStore
        /// </summary>
        /// <returns></returns>
        private bool createCacheTablesIfNotExist()
        {
            if (_cacheConnection == null || _cacheProviderFactory == null)
            {
                return false;
            }

            if (!doesCacheTableExist("EVDEFEN_SYNC_STATUS"))
            {
                // {0} is a 100-character name column, {1} the dialect's datetime type for both
                // time columns, {2} a one-character status and {3} a text column. The statement is
                // then parsed and translated into the cache's dialect.
                string sql = "CREATE TABLE EVDEFEN_SYNC_STATUS (TableName {0}, LastModTime {1}, LastRunTime {1}, Status {2}, Info {3}, PRIMARY KEY (TableName))";
                sql = _cacheProviderFactory.Translate(EvdeFen.Sql.SqlParser.Parse(String.Format(sql, _cacheProviderFactory.GetCharType(100), _cacheProviderFactory.GetDateTimeType(), _cacheProviderFactory.GetCharType(1), _cacheProviderFactory.GetTextType())));
                return executeNonQueryAndReturnTrue(sql, new ExpressionList<object>());
            }

            return true;
        }

        private bool executeNonQueryAndReturnTrue(string sql, ExpressionList<object> paramList)
        {
            try
            {
                DbCommand cmd = _cacheConnection.CreateCommand();
                cmd.CommandText = sql;

                for (int i = 0; i < paramList.Count; ++i)
                {
                  DbParameter parameter = cmd.CreateParameter();
                  // Names follow list order, so the value at index i binds to the placeholder
                  // ending in p(i+1), which is how callers number their SQL.
                  parameter.ParameterName = _param + "p" + (i + 1);
                  // A DateConverter is replaced in the list by its .NET DateTime, and for the
                  // System.Data.OleDb provider the parameter is also typed as OleDbType.Date.
                  if (paramList[i] is DateConverter)
                  {
                    paramList[i] = ((DateConverter)paramList[i]).getNetDateTime();
                    if (_cacheProviderFactory.GetProviderName().Equals("System.Data.OleDb"))
                      ((System.Data.OleDb.OleDbParameter)parameter).OleDbType = System.Data.OleDb.OleDbType.Date;
                  }
                  // A null value is sent as DBNull, so the column is written as NULL.
                  parameter.Value = paramList[i] ?? DBNull.Value;
                    cmd.Parameters.Add(parameter);
                }

                cmd.ExecuteNonQuery();



                return true;
            }
            catch (Exception ce)
            {
                // Any failure is rethrown with the SQL text and the original message, so this
                // method returns true or throws and never returns false.
                throw new Exception("Query: [" + sql + "] failed. Details: " + ce.Message);
            }
        }

        /// <summary>
        /// Deletes the sync status entries from the table with given name. if tablename is null or empty, all sync rows will be deleted
        /// </summary>
        public bool DeleteStatus(string tablename)
        {
            ExpressionList<object> paramList = new ExpressionList<object>();
            string sql;
            // A null or empty name deletes every row.
            if (String.IsNullOrEmpty(tablename))
            {
                sql = "DELETE FROM EVDEFEN_SYNC_STATUS";
            }
            else
            {
                sql = "DELETE FROM EVDEFEN_SYNC_STATUS WHERE TableName = " + _param + "p1";
                paramList.Add(tablename);
            }
            return executeNonQueryAndReturnTrue(sql, paramList);
        }

        #endregion

        private void buildUpdateClause(XmlBuilder sb, ExpressionList<object> paramList, string column, object value)
        {
            buildUpdateClause(sb, paramList, column, value, false);
        }

        private void buildUpdateClause(XmlBuilder sb, ExpressionList<object> paramList, string column, object value, bool force)
        {
            // A null value adds neither SQL nor a parameter, which is how an update leaves that
            // column unchanged. The placeholder number is the list count after the value is added.
            if (value != null)
            {
                // force suppresses the comma for the TableName condition, which follows " WHERE "
                // rather than another assignment.
                if (sb.Length() > 0 && !force)
                    sb.Append(",");
                paramList.Add(value);
                sb.Append(column).Append("=").Append(_param).Append("p" + paramList.Count);
            }
        }

        public bool SaveStatus(SyncStatusRecord info)
        {
            if (!initializeCache()) return false;

            string sql = "";
            // A record is valid only with a table name and at least one of the four other values.
            // An invalid record still has its SQL built, but the statement is never executed, and
            // false is returned.
            bool valid = (info.LastModTime != null || info.LastRunTime != null
                || !String.IsNullOrEmpty(info.Status) || !String.IsNullOrEmpty(info.Info))
                && !String.IsNullOrEmpty(info.TableName);

            ExpressionList<object> paramList = new ExpressionList<object>();

            // An existing row selects UPDATE; otherwise INSERT. GetStatus also returns null on any
            // read error, which leads to an INSERT here.
            if (GetStatus(info.TableName) == null)
            {
                // insert
                sql = String.Format("INSERT INTO EVDEFEN_SYNC_STATUS (TableName, LastModTime, LastRunTime, Status, Info) VALUES ({0}p1,{0}p2,{0}p3,{0}p4,{0}p5)", _param);
                paramList.Add(info.TableName);
                paramList.Add(info.LastModTime);
                paramList.Add(info.LastRunTime);
                paramList.Add(info.Status);
                paramList.Add(info.Info);
            }
            else
            {
                // update
                XmlBuilder set = new XmlBuilder();
                // For a record with only LastRunTime and Status set, this yields assignments with
                // placeholders p1 and p2, then " WHERE " and TableName with p3. The UPDATE ... SET
                // text is inserted at the front afterwards.
                buildUpdateClause(set, paramList, "LastModTime", info.LastModTime);
                buildUpdateClause(set, paramList, "LastRunTime", info.LastRunTime);
                buildUpdateClause(set, paramList, "Status", info.Status);
                buildUpdateClause(set, paramList, "Info", info.Info);

                set.Append(" WHERE ");
                buildUpdateClause(set, paramList, "TableName", info.TableName, true);
                set.Insert(0, "UPDATE EVDEFEN_SYNC_STATUS SET ");

                sql = set.ToString();
            }

            return valid && executeNonQueryAndReturnTrue(sql, paramList);
        }

        public SyncStatusRecord GetStatus(string tableName)
        {
            SyncStatusRecord info = new SyncStatusRecord();
            info.TableName = tableName;
            string sql = "SELECT * FROM EVDEFEN_SYNC_STATUS WHERE tablename = " + _param + "p1";
            DbDataReader reader = null;

            try
            {
              DbCommand command = _cacheConnection.CreateCommand();
              command.CommandText = sql;
              DbParameter parameter = command.CreateParameter();
              parameter.ParameterName = _param + "p1";
              // A null table name is sent as an empty string.
              parameter.Value = tableName ?? "";
              command.Parameters.Add(parameter);
              reader = command.ExecuteReader();

              // When no row matches, or when any exception occurs while querying or reading, null
              // is returned, and the reader is closed in every case.
              if (reader.Read())
                {
                    // DBNull converts to an empty string, so an empty ToString marks a NULL time.
                    // Ordinals 1 and 2 rely on the column order from CREATE TABLE.
                    info.LastModTime = string.IsNullOrEmpty(reader["LastModTime"].ToString()) ? null : new DateConverter(reader.GetDateTime(1));
                    info.LastRunTime = string.IsNullOrEmpty(reader["LastRunTime"].ToString()) ? null : new DateConverter(reader.GetDateTime(2));
                    info.Status = (string)reader["Status"];
                    info.Info = (string)reader["Info"];
                }
                else
                    return null;
            }
            catch { return null; }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return info;
        }


        public bool Disconnect()
        {
            // Only closes the connection; a failure during Close gives false instead of an
            // exception.
            try
            {
            if (_cacheConnection != null)
                _cacheConnection.Close();

            return true;
          }
            catch { return false; }
        }

        #region utility
        public static string BuildQueryString(ValueMap values, string baseUrl, string name, string value)
        {
            // A non-null baseUrl selects query-string output (?key=value&...). Null selects
            // connection-string output through ConnectionStringParser, with surrounding quotes
            // stripped from each value.
            bool useDelimiter = baseUrl != null;
            XmlBuilder builder = new XmlBuilder(useDelimiter ? baseUrl : "");
            ColumnRecord enumerator = values.GetKeyEnumerator();
            bool first = true;
            while (enumerator.MoveNext())
            {
                string curArg = enumerator.GetKey().ToString();
                // Only keys already in the map are written, and the one equal to name gets value,
                // so a key that is not present is not added, e.g. Pooling='True' comes out with
                // value False.
                string curVal = curArg.Equals(name) ? value : (string)values.Get(curArg);
                if (useDelimiter) // QUERYSTRING
                {
                    builder.Append(first ? "?" : "&").Append(curArg).Append("=").Append(curVal);
                    first = false;
                    continue;
                }

                // strip surrounding quotes from the value
                ConnectionStringParser.AppendProperty(builder, curArg, StringHelpers.RegexReplace(curVal, "^\"|\"$|^'|'$", ""));
            }
            string result = builder.ToString();
            return result;
        }

        public static string RewriteQuery(string url, string arg, string val)
        {
            string[] baseUrl = new string[1];
            // ParseQuery always sets the base URL slot to null, so RewriteQuery always produces a
            // connection string.
            ValueMap values = ParseQuery(url, baseUrl);
            string result = BuildQueryString(values, baseUrl[0], arg, val);
            return result;
        }

        public static ValueMap ParseQuery(string url, string[] baseUrl)
        {
            // The whole input is parsed as connection-string properties; nothing is split off as a
            // base URL.
            ValueMap values = ConnectionStringParser.Parse(url);
            baseUrl[0] = null;
            return values;
        }
        #endregion

    }
}
