/*
 * Runs stored procedures for work-order records through one shared connection. Every method
 * follows the same sequence: look up the procedure name, call OpenConnection, build a command on
 * the shared connection, add parameters, execute, then call CloseConnection in a finally block. If
 * OpenConnection returns false, nothing is executed and nothing is logged. Execution errors are
 * logged and swallowed, so callers learn of a failure only through InsertEntry's return value; the
 * void methods give no sign at all. Parameter names, procedure names and numeric settings all come
 * from ResourceStrings and ConfigValues rather than literals.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    internal sealed partial class DatabaseGateway : IDisposable
    {
        /// <summary>
        /// Sends one procedure call built from fields spread across several rows of
        /// routesForWorkOrder, plus workOrderType. It does not call the procedure once per row.
        /// </summary>
        public void SaveRows(DataTable routesForWorkOrder, int workOrderType)
        {
            // The name is resolved before the connection opens, so a failed lookup throws to the
            // caller instead of being logged by the catch below.
            string procname = ResourceStrings.GetString(12320);
            // When the connection cannot be opened, the method returns without running the command
            // or recording anything.
            if (OpenConnection())
            {
                try
                {
                    // The command is bound to the shared connection field, which is why
                    // OpenConnection must succeed first.
                    SqlCommand cmd = CommandFactory.Create(procname, connection);
                    SqlParameterCollection parameters = SingletonHolder132.Invoke(cmd);
                    // The row collection is fetched once and reused for every parameter below. If
                    // the table has too few rows or lacks a named field, the exception is logged
                    // by the catch and the procedure is not run.
                    DataRowCollection rows = Singleton023.Invoke(routesForWorkOrder);

                    // Each value is read from the row chosen by a configured number and the field
                    // named by a resource string. The value then goes through InstanceHolder087
                    // before ParameterFactory adds it under its parameter name.
                    ParameterFactory.Invoke(parameters, ResourceStrings.GetString(13630), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(rows, ConfigValues.GetInt32(580)), ResourceStrings.GetString(13630))));

                    // This parameter is created with an explicit SqlDbType taken from
                    // configuration and added first. The next line then finds it again by name and
                    // assigns its value, unlike the ParameterFactory calls that take the value
                    // directly.
                    Singleton052.Invoke(parameters, SingletonHolder0162.Create(ResourceStrings.GetString(13653), (SqlDbType)ConfigValues.GetInt32(584)));
                    // The value comes from the row chosen by configuration entry 588 and the field
                    // key 13678. The parameter two lines down reads the same field key from the
                    // row chosen by entry 596.
                    InstanceHolder122.Invoke(SingletonHolder0713.Invoke(parameters, ResourceStrings.GetString(13653)), SharedHolder50.Create(InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(rows, ConfigValues.GetInt32(588)), ResourceStrings.GetString(13678)))));

                    // Same two-step pattern as above: add a typed parameter, then set its value by
                    // looking the parameter up by name.
                    Singleton052.Invoke(parameters, SingletonHolder0162.Create(ResourceStrings.GetString(13701), (SqlDbType)ConfigValues.GetInt32(592)));
                    InstanceHolder122.Invoke(SingletonHolder0713.Invoke(parameters, ResourceStrings.GetString(13701)), SharedHolder50.Create(InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(rows, ConfigValues.GetInt32(596)), ResourceStrings.GetString(13678)))));

                    ParameterFactory.Invoke(parameters, ResourceStrings.GetString(13722), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(rows, ConfigValues.GetInt32(600)), ResourceStrings.GetString(9843))));
                    ParameterFactory.Invoke(parameters, ResourceStrings.GetString(13751), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(rows, ConfigValues.GetInt32(604)), ResourceStrings.GetString(9872))));
                    ParameterFactory.Invoke(parameters, ResourceStrings.GetString(13780), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(rows, ConfigValues.GetInt32(608)), ResourceStrings.GetString(9901))));
                    ParameterFactory.Invoke(parameters, ResourceStrings.GetString(13803), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(rows, ConfigValues.GetInt32(612)), ResourceStrings.GetString(9924))));
                    ParameterFactory.Invoke(parameters, ResourceStrings.GetString(13828), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(rows, ConfigValues.GetInt32(616)), ResourceStrings.GetString(9949))));
                    ParameterFactory.Invoke(parameters, ResourceStrings.GetString(13849), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(rows, ConfigValues.GetInt32(620)), ResourceStrings.GetString(9970))));
                    ParameterFactory.Invoke(parameters, ResourceStrings.GetString(13870), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(rows, ConfigValues.GetInt32(624)), ResourceStrings.GetString(9991))));

                    // workOrderType is the only parameter not taken from the table. It is passed
                    // through unchanged.
                    ParameterFactory.Invoke(parameters, ResourceStrings.GetString(10871), workOrderType);

                    // Execution is the last step inside the try, so a failure here still leads to
                    // the finally that closes the connection.
                    int rowsAffected = CommandExecutor.Invoke(cmd);
                    return;
                }
                catch (Exception ex)
                {
                    // The exception goes through InstanceHolder087 before logging. The trailing
                    // configured number differs in each method (628, 632, 636 and so on), which
                    // lets log entries be traced back to the method that wrote them.
                    ErrorLogger.Log(InstanceHolder087.Invoke(ex), ResourceStrings.GetString(271), ConfigValues.GetInt32(628));
                    return;
                }
                finally
                {
                    // Runs after both the return in the try and the one in the catch, so the
                    // connection is closed whether or not the command succeeded.
                    bool finallyRan = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Runs one procedure with recordId as its single parameter. This uses parameter key 13994,
        /// while the next several methods use 7947.
        /// </summary>
        public void DeleteRecord2(int recordId)
        {
            string procname = ResourceStrings.GetString(13893);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand cmd = CommandFactory.Create(procname, connection);
                    // The parameter collection is taken from the command and filled in the same
                    // call, with no separate variable.
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(cmd), ResourceStrings.GetString(13994), recordId);
                    int rowsAffected = CommandExecutor.Invoke(cmd);
                    return;
                }
                catch (Exception ex)
                {
                    ErrorLogger.Log(InstanceHolder087.Invoke(ex), ResourceStrings.GetString(271), ConfigValues.GetInt32(632));
                    return;
                }
                finally
                {
                    bool finallyRan = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Same structure as DeleteRecord2 but a different procedure key, 14013, with recordId
        /// passed under parameter key 7947.
        /// </summary>
        public void UpdateRecord(int recordId)
        {
            string procname = ResourceStrings.GetString(14013);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand cmd = CommandFactory.Create(procname, connection);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(cmd), ResourceStrings.GetString(7947), recordId);
                    int rowsAffected = CommandExecutor.Invoke(cmd);
                    return;
                }
                catch (Exception ex)
                {
                    ErrorLogger.Log(InstanceHolder087.Invoke(ex), ResourceStrings.GetString(271), ConfigValues.GetInt32(636));
                    return;
                }
                finally
                {
                    bool finallyRan = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Single-parameter call with procedure key 14116. Errors are logged with configured number
        /// 640.
        /// </summary>
        public void RemoveRecord(int recordId)
        {
            string procname = ResourceStrings.GetString(14116);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand cmd = CommandFactory.Create(procname, connection);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(cmd), ResourceStrings.GetString(7947), recordId);
                    int rowsAffected = CommandExecutor.Invoke(cmd);
                    return;
                }
                catch (Exception ex)
                {
                    ErrorLogger.Log(InstanceHolder087.Invoke(ex), ResourceStrings.GetString(271), ConfigValues.GetInt32(640));
                    return;
                }
                finally
                {
                    bool finallyRan = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Procedure key 14215 and parameter key 7947. ClearRecord below uses these same two keys,
        /// so both send the same call for a given recordId and differ only in the number they log
        /// on failure.
        /// </summary>
        public void ResetRecord(int recordId)
        {
            string procname = ResourceStrings.GetString(14215);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand cmd = CommandFactory.Create(procname, connection);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(cmd), ResourceStrings.GetString(7947), recordId);
                    CommandExecutor.Invoke(cmd);
                    return;
                }
                catch (Exception ex)
                {
                    ErrorLogger.Log(InstanceHolder087.Invoke(ex), ResourceStrings.GetString(271), ConfigValues.GetInt32(644));
                    return;
                }
                finally
                {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Single-parameter call with procedure key 14340.
        /// </summary>
        public void MarkRecord(int recordId)
        {
            string procname = ResourceStrings.GetString(14340);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand cmd = CommandFactory.Create(procname, connection);
                    // The parameter name comes from key 7472, not the 7947 used by the
                    // neighbouring methods.
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(cmd), ResourceStrings.GetString(7472), recordId);
                    CommandExecutor.Invoke(cmd);
                    return;
                }
                catch (Exception ex)
                {
                    ErrorLogger.Log(InstanceHolder087.Invoke(ex), ResourceStrings.GetString(271), ConfigValues.GetInt32(648));
                    return;
                }
                finally
                {
                    bool finallyRan = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Resolves the same procedure and parameter keys as ResetRecord. Only its error-log
        /// number, 652, differs.
        /// </summary>
        public void ClearRecord(int recordId)
        {
            // Key 14215, shared with ResetRecord.
            string procname = ResourceStrings.GetString(14215);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand cmd = CommandFactory.Create(procname, connection);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(cmd), ResourceStrings.GetString(7947), recordId);
                    int rowsAffected = CommandExecutor.Invoke(cmd);
                    return;
                }
                catch (Exception ex)
                {
                    ErrorLogger.Log(InstanceHolder087.Invoke(ex), ResourceStrings.GetString(271), ConfigValues.GetInt32(652));
                    return;
                }
                finally
                {
                    bool finallyRan = CloseConnection();
                }
            }
        }

        /// <summary>
        /// Inserts one entry from ten scalar arguments and reports whether the insert ran. The
        /// returned flag comes from configuration values, not from the procedure's result.
        /// </summary>
        public bool InsertEntry(string original_design_id, string design_id, string material_part_number
           , DateTime order_creation_date, DateTime order_need_by_date
           , int scheduling_id, string scheduling_description, string scheduling_class, string scheduling_level
           , string scheduling_comment)
        {
            // Starting value of the result. It is returned unchanged if the connection does not
            // open or the command throws.
            bool isDesignWorkOrderInserted = ConfigValues.GetInt32(656) != 0;

            string procname = ResourceStrings.GetString(14449);
            if (OpenConnection())
            {
                try
                {
                    SqlCommand cmd = CommandFactory.Create(procname, connection);
                    // Each parameter re-fetches the command's parameter collection. The ten
                    // arguments are added in order, each under its own resource-key name.
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(cmd), ResourceStrings.GetString(15023), original_design_id);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(cmd), ResourceStrings.GetString(15028), design_id);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(cmd), ResourceStrings.GetString(15035), material_part_number);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(cmd), ResourceStrings.GetString(15042), order_creation_date);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(cmd), ResourceStrings.GetString(15051), order_need_by_date);

                    ParameterFactory.Invoke(SingletonHolder132.Invoke(cmd), ResourceStrings.GetString(15056), scheduling_id);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(cmd), ResourceStrings.GetString(1238), scheduling_description);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(cmd), ResourceStrings.GetString(1253), scheduling_class);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(cmd), ResourceStrings.GetString(1262), scheduling_level);
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(cmd), ResourceStrings.GetString(1273), scheduling_comment);

                    CommandExecutor.Invoke(cmd);
                    // Replaced only after CommandExecutor returns without throwing. A row count is
                    // not checked.
                    isDesignWorkOrderInserted = ConfigValues.GetInt32(660) != 0;
                }
                catch (Exception ex)
                {
                    // Unlike the other methods, this one logs through WriteEventLog instead of
                    // ErrorLogger. It still swallows the exception, so the result keeps its
                    // starting value.
                    WriteEventLog(InstanceHolder087.Invoke(ex), ResourceStrings.GetString(271), ConfigValues.GetInt32(664));
                }
                finally
                {
                    bool finallyRan = CloseConnection();
                }
            }

            // Returns the starting value from entry 656 on any failure path, or the value from
            // entry 660 after a successful run.
            return isDesignWorkOrderInserted;
        }
    }
}
