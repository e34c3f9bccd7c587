/*
 * Writes table rows to the database through a SQL command whose text comes from the string
 * resources. Each overload opens the shared connection, builds one command and binds about
 * fourteen parameters read from fields by resource-named keys. Each field value goes through one
 * of three converters before it is bound. The table overload repeats this for each row index, and
 * the row overload does it once. Both log any exception, close the connection in a finally block,
 * and return a flag set from configuration values at fixed stages.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
    internal sealed partial class DatabaseGateway : IDisposable
    {

        /// <summary>
        /// The returned flag is first set from configuration value 752 and is only changed inside
        /// the loop. If OpenConnection fails, or the loop never runs, the caller gets that first
        /// value. After an exception, the caller gets whatever value was set last before the
        /// failure.
        /// </summary>
        public bool Save(DataTable table)
        {
            bool result = ConfigValues.GetInt(752) != 0;
            string sql = ResourceStrings.Get(18927);
            if (OpenConnection())
            {
                try
                {
                    // One command is reused for every row, so parameters are added to it again on
                    // each pass.
                    SqlCommand command = CommandFactory.Apply(sql, connection);
                    // The start index and the step added at the end of each pass both come from
                    // configuration. The loop bound is read again on every pass, so a change to
                    // the table during the loop would move it.
                    int rowIndex = ConfigValues.GetInt(756);

                    while (rowIndex < SingletonHolder010.Invoke(Singleton023.Invoke(table)))
                    {
                        // This is set before any parameter is bound. If binding or execution
                        // throws, this value is the one returned.
                        result = ConfigValues.GetInt(760) != 0;
                        // Each line reads one field of the current row, converts it, and binds it
                        // under a resource-named parameter. The converter chosen for each field
                        // must match what the SQL expects for that parameter. The same chains
                        // appear in the single-row overload, so change both together.
                        ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(20695), SingletonHolder079.Apply(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(table), rowIndex), ResourceStrings.Get(10014))));
                        ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(18776), SingletonHolder079.Apply(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(table), rowIndex), ResourceStrings.Get(10029))));
                        ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(20710), SingletonHolder079.Apply(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(table), rowIndex), ResourceStrings.Get(10052))));
                        ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(20725), SingletonHolder0043.Apply(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(table), rowIndex), ResourceStrings.Get(20740))));
                        ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(20771), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(table), rowIndex), ResourceStrings.Get(20786))));
                        ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(20817), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(table), rowIndex), ResourceStrings.Get(20830))));
                        ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(20859), SingletonHolder0043.Apply(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(table), rowIndex), ResourceStrings.Get(20872))));
                        ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(20907), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(table), rowIndex), ResourceStrings.Get(20920))));
                        // This parameter exists only in the table overload. The single-row
                        // overload binds all the others but not this one.
                        ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(20949), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(table), rowIndex), ResourceStrings.Get(2154))));
                        ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(20966), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(table), rowIndex), ResourceStrings.Get(20979))));
                        ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(21008), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(table), rowIndex), ResourceStrings.Get(21021))));
                        ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(21066), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(table), rowIndex), ResourceStrings.Get(21081))));
                        // Here the parameter name and the field key come from the same resource
                        // entry.
                        ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(7472), SingletonHolder079.Apply(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(table), rowIndex), ResourceStrings.Get(7472))));
                        ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(21110), SingletonHolder079.Apply(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(table), rowIndex), ResourceStrings.Get(21123))));
                        ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(21154), InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(table), rowIndex), ResourceStrings.Get(21175))));
                        // Each row is executed as soon as it is bound. No rollback happens in this
                        // method, so rows executed before a later failure stay written.
                        CommandExecutor.Invoke(command);
                        // After each execution, the command's parameter holder is passed to
                        // CommandDisposer before the next pass binds again. The single-row
                        // overload has no such call.
                        CommandDisposer.Invoke(SingletonHolder132.Invoke(command));
                        // This is set only after a row executes. So the flag reflects the last row
                        // that completed, and an empty loop leaves the value from before the loop.
                        result = ConfigValues.GetInt(764) != 0;
                        rowIndex += ConfigValues.GetInt(768);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged rather than rethrown, so the caller learns of a
                    // failure only through the returned flag.
                    WriteEventLog(InstanceHolder087.Invoke(ex), ResourceStrings.Get(271), ConfigValues.GetInt(772));
                }
                finally
                {
                    // This runs whether or not an exception occurred, so the connection opened
                    // above is always closed before returning.
                    CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// This follows the same sequence as the table overload but for one row, with its own SQL
        /// resource and configuration keys.
        /// </summary>
        public bool Save(DataRow row)
        {
            bool result = ConfigValues.GetInt(776) != 0;
            string sql = ResourceStrings.Get(21212);
            if (OpenConnection())
            {
                try
                {

                    SqlCommand command = CommandFactory.Apply(sql, connection);
                    // This is set before binding, so it is the value returned if binding or
                    // execution throws.
                    result = ConfigValues.GetInt(780) != 0;
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(20695), SingletonHolder079.Apply(RowFieldReader.Invoke(row, ResourceStrings.Get(10014))));
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(18776), SingletonHolder079.Apply(RowFieldReader.Invoke(row, ResourceStrings.Get(10029))));
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(20710), SingletonHolder079.Apply(RowFieldReader.Invoke(row, ResourceStrings.Get(10052))));
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(20725), SingletonHolder0043.Apply(RowFieldReader.Invoke(row, ResourceStrings.Get(20740))));
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(20771), InstanceHolder087.Invoke(RowFieldReader.Invoke(row, ResourceStrings.Get(20786))));
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(20817), InstanceHolder087.Invoke(RowFieldReader.Invoke(row, ResourceStrings.Get(20830))));
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(20859), SingletonHolder0043.Apply(RowFieldReader.Invoke(row, ResourceStrings.Get(20872))));
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(20907), InstanceHolder087.Invoke(RowFieldReader.Invoke(row, ResourceStrings.Get(20920))));
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(20966), InstanceHolder087.Invoke(RowFieldReader.Invoke(row, ResourceStrings.Get(20979))));
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(21008), InstanceHolder087.Invoke(RowFieldReader.Invoke(row, ResourceStrings.Get(21021))));
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(21066), InstanceHolder087.Invoke(RowFieldReader.Invoke(row, ResourceStrings.Get(21081))));
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(7472), SingletonHolder079.Apply(RowFieldReader.Invoke(row, ResourceStrings.Get(7472))));
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(21110), SingletonHolder079.Apply(RowFieldReader.Invoke(row, ResourceStrings.Get(21123))));
                    ParameterFactory.Invoke(SingletonHolder132.Invoke(command), ResourceStrings.Get(21154), InstanceHolder087.Invoke(RowFieldReader.Invoke(row, ResourceStrings.Get(21175))));
                    // The command runs once for this row. There is no disposer call afterwards,
                    // unlike the per-row step in the table overload.
                    CommandExecutor.Invoke(command);
                    // This is reached only when execution returns without throwing.
                    result = ConfigValues.GetInt(784) != 0;
                }
                catch (Exception ex)
                {
                    // The failure is logged with its own configuration value, and the method then
                    // returns the flag set at the earlier stage.
                    WriteEventLog(InstanceHolder087.Invoke(ex), ResourceStrings.Get(271), ConfigValues.GetInt(788));
                }
                finally
                {
                    // The connection is closed whether or not execution succeeded.
                    CloseConnection();
                }
            }
            return result;
        }
    }
}
