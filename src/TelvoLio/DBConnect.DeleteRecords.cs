/*
 * Runs parameterized SQL deletes and status updates through the shared connection field, one short
 * method per operation. Each method takes its command text and parameter names from
 * StringResources and its result flags from IntConstants, then calls TryOpen. If TryOpen fails, no
 * SQL runs and the method returns its starting value. Once the connection is open, the work runs
 * inside try/finally, and CloseConnection runs in the finally block. Exceptions are logged through
 * clsLog.AddLog rather than rethrown, so callers learn of failure only through the returned value,
 * or not at all for the void methods.
 */
namespace TelvoLio
{
    using System;
    using System.Data.SqlClient;
    using TelvoLio.Utility;
    using Singletons;

    public partial class DBConnect : IDisposable
    {
        /// <summary>
        /// Returns the row count from ExecuteNonQuery, not a success flag. The starting value read
        /// from IntConstants is returned instead when the connection cannot be opened or a
        /// SqlException is caught.
        /// </summary>
        public int DeleteAcquireType ( string acquireType, bool safe )
        {
            // Starting result, left unchanged unless ExecuteNonQuery completes.
            int num3 = IntConstants.GetFlag(2964);
            string cmdText = StringResources.GetString(21790);
            if ( this.TryOpen() )
            {
                try
                {
                    SqlCommand command = new SqlCommand(cmdText, this.connection);
                    SqlParameter parameter2 = command.Parameters.AddWithValue(StringResources.GetString(21785), acquireType);
                    // ExecuteNonQuery reports the rows affected by the statement. For example,
                    // deleting one matching row gives 1 and no match gives 0, and that count goes
                    // straight back to the caller.
                    num3 = command.ExecuteNonQuery();
                }
                catch ( SqlException exception )
                {
                    // Only SqlException is handled here. Any other exception type still runs the
                    // finally block and then propagates to the caller.
                    clsLog.AddLog(exception.Message, StringResources.GetString(12358), IntConstants.GetFlag(2968));
                }
                finally
                {
                    // Runs whether the command succeeded or threw, so the connection opened by
                    // TryOpen is closed before returning.
                    this.CloseConnection();
                }
            }
            return num3;
        }

        /// <summary>
        /// The result switches from the starting flag to the success flag only after
        /// ExecuteNonQuery returns, whatever row count it reports.
        /// </summary>
        public bool DeleteEvent ( int id )
        {
            // Starting result, returned when TryOpen fails or a SqlException is caught.
            bool flag2 = IntConstants.GetFlag(2972) != 0;
            string cmdText = StringResources.GetString(21950);
            if ( this.TryOpen() )
            {
                try
                {
                    SqlCommand command2 = new SqlCommand(cmdText, this.connection);
                    command2.Parameters.AddWithValue(StringResources.GetString(11045), id);
                    command2.ExecuteNonQuery();
                    // Set after the statement ran, so a delete matching zero rows still yields
                    // this flag.
                    flag2 = IntConstants.GetFlag(2976) != 0;
                }
                catch ( SqlException exception )
                {
                    // As in DeleteAcquireType, only SqlException is caught and logged. Other
                    // exceptions pass to the caller after the finally block.
                    clsLog.AddLog(exception.Message, StringResources.GetString(12358), IntConstants.GetFlag(2980));
                }
                finally
                {
                    this.CloseConnection();
                }
            }
            return flag2;
        }

        /// <summary>
        /// Has no return value, so the caller cannot tell whether the statement ran. Every
        /// exception inside the try is caught and logged.
        /// </summary>
        public void DeleteAcqFirearms ( int tempid )
        {
            string cmdText = StringResources.GetString(22039);
            if ( this.TryOpen() )
            {
                try
                {
                    SqlCommand command2 = new SqlCommand(cmdText, this.connection);
                    SqlParameter parameter2 = command2.Parameters.AddWithValue(StringResources.GetString(22237), tempid);
                    command2.ExecuteNonQuery();
                }
                catch ( Exception exception )
                {
                    // Catches Exception, not just SqlException, so no failure from the command
                    // reaches the caller.
                    clsLog.AddLog(exception.Message, StringResources.GetString(12358), IntConstants.GetFlag(2984));
                }
                finally
                {
                    this.CloseConnection();
                }
            }
        }

        /// <summary>
        /// Same shape as DeleteAcqFirearms but keyed by firearmID. Its parameter name resource is
        /// the one DeleteTempFirearm also uses.
        /// </summary>
        public void DeleteFirearms ( int firearmID )
        {
            string cmdText = StringResources.GetString(22250);
            if ( this.TryOpen() )
            {
                try
                {
                    SqlCommand command2 = new SqlCommand(cmdText, this.connection);
                    SqlParameter parameter2 = command2.Parameters.AddWithValue(StringResources.GetString(22351), firearmID);
                    command2.ExecuteNonQuery();
                }
                catch ( Exception exception )
                {
                    clsLog.AddLog(exception.Message, StringResources.GetString(12358), IntConstants.GetFlag(2988));
                }
                finally
                {
                    this.CloseConnection();
                }
            }
        }

        /// <summary>
        /// Keyed by id under the same parameter name resource as DeleteEvent. Returns the success
        /// flag once ExecuteNonQuery completes and the starting flag otherwise.
        /// </summary>
        public bool DeleteID ( int id )
        {
            bool flag2 = IntConstants.GetFlag(2992) != 0;
            string cmdText = StringResources.GetString(22370);
            if ( this.TryOpen() )
            {
                try
                {
                    SqlCommand command2 = new SqlCommand(cmdText, this.connection);
                    command2.Parameters.AddWithValue(StringResources.GetString(11045), id);
                    command2.ExecuteNonQuery();
                    // Reached only if ExecuteNonQuery did not throw. A zero-row result still lands
                    // here.
                    flag2 = IntConstants.GetFlag(2996) != 0;
                }
                catch ( Exception exception )
                {
                    clsLog.AddLog(exception.Message, StringResources.GetString(12358), IntConstants.GetFlag(3000));
                }
                finally
                {
                    this.CloseConnection();
                }
            }
            return flag2;
        }

        /// <summary>
        /// Binds fireid under the same parameter name as DeleteFirearms but runs a different
        /// command text.
        /// </summary>
        public bool DeleteTempFirearm ( int fireid )
        {
            bool flag2 = IntConstants.GetFlag(3004) != 0;
            string cmdText = StringResources.GetString(22477);
            if ( this.TryOpen() )
            {
                try
                {
                    SqlCommand command = new SqlCommand(cmdText, this.connection);
                    command.Parameters.AddWithValue(StringResources.GetString(22351), fireid);
                    command.ExecuteNonQuery();
                    // Marks that the statement executed, not how many rows it removed.
                    flag2 = IntConstants.GetFlag(3008) != 0;
                }
                catch ( Exception exception )
                {
                    clsLog.AddLog(exception.Message, StringResources.GetString(12358), IntConstants.GetFlag(3012));
                }
                finally
                {
                    this.CloseConnection();
                }
            }
            return flag2;
        }

        /// <summary>
        /// Keyed by _4473id. A single statement may affect any number of rows, and the result does
        /// not reflect that count.
        /// </summary>
        public bool DeleteTempFirearms ( int _4473id )
        {
            bool flag2 = IntConstants.GetFlag(3016) != 0;
            string cmdText = StringResources.GetString(22592);
            if ( this.TryOpen() )
            {
                try
                {
                    SqlCommand command2 = new SqlCommand(cmdText, this.connection);
                    SqlParameter parameter2 = command2.Parameters.AddWithValue(StringResources.GetString(22697), _4473id);
                    command2.ExecuteNonQuery();
                    flag2 = IntConstants.GetFlag(3020) != 0;
                }
                catch ( Exception exception )
                {
                    clsLog.AddLog(exception.Message, StringResources.GetString(12358), IntConstants.GetFlag(3024));
                }
                finally
                {
                    this.CloseConnection();
                }
            }
            return flag2;
        }

        /// <summary>
        /// Binds two parameters, user_id and mode. mode is passed through with no range check in
        /// this method, so any limits are left to the statement or the database.
        /// </summary>
        public bool ChangeUserStatus ( int user_id, int mode )
        {
            bool flag2 = IntConstants.GetFlag(3028) != 0;
            string cmdText = StringResources.GetString(22708);
            if ( this.TryOpen() )
            {
                try
                {
                    SqlCommand command2 = new SqlCommand(cmdText, this.connection);
                    SqlParameter parameter3 = command2.Parameters.AddWithValue(StringResources.GetString(21379), user_id);
                    command2.Parameters.AddWithValue(StringResources.GetString(22846), mode);
                    command2.ExecuteNonQuery();
                    // Set only after the update returns without throwing.
                    flag2 = IntConstants.GetFlag(3032) != 0;
                }
                catch ( Exception exception )
                {
                    clsLog.AddLog(exception.Message, StringResources.GetString(12358), IntConstants.GetFlag(3036));
                }
                finally
                {
                    this.CloseConnection();
                }
            }
            return flag2;
        }

        /// <summary>
        /// Same pattern as ChangeUserStatus and shares its mode parameter name. The id is bound
        /// under the shared id parameter name.
        /// </summary>
        public bool ChangeVendorStatus ( int id, int mode )
        {
            bool flag2 = IntConstants.GetFlag(3040) != 0;
            string cmdText = StringResources.GetString(22855);
            if ( this.TryOpen() )
            {
                try
                {
                    SqlCommand command2 = new SqlCommand(cmdText, this.connection);
                    SqlParameter parameter3 = command2.Parameters.AddWithValue(StringResources.GetString(11045), id);
                    SqlParameter parameter = command2.Parameters.AddWithValue(StringResources.GetString(22846), mode);
                    command2.ExecuteNonQuery();
                    flag2 = IntConstants.GetFlag(3044) != 0;
                }
                catch ( Exception exception )
                {
                    clsLog.AddLog(exception.Message, StringResources.GetString(12358), IntConstants.GetFlag(3048));
                }
                finally
                {
                    this.CloseConnection();
                }
            }
            return flag2;
        }

        /// <summary>
        /// The table name is joined into the command text, not passed as a parameter. With the
        /// default, the text is resource 22982, then "dbo.vendors", then resource 23007.
        /// </summary>
        public bool DeleteVendor ( int id, string tName = "dbo.vendors", bool manufacturing = false )
        {
            bool flag2 = IntConstants.GetFlag(3052) != 0;
            string cmdText = string.Concat(StringResources.GetString(22982), tName, StringResources.GetString(23007));
            if ( this.TryOpen() )
            {
                // ChangeDatabase needs an open connection, so the switch comes after TryOpen
                // succeeds. It sits outside the try block, so an exception it throws is not caught
                // or logged here.
                if ( manufacturing )
                {
                    this.connection.ChangeDatabase(StringResources.GetString(12490));
                }
                try
                {
                    SqlCommand command2 = new SqlCommand(cmdText, this.connection);
                    SqlParameter parameter2 = command2.Parameters.AddWithValue(StringResources.GetString(11045), id);
                    command2.ExecuteNonQuery();
                    // Set only when the delete ran without an exception in the try block.
                    flag2 = IntConstants.GetFlag(3056) != 0;
                }
                catch ( Exception exception )
                {
                    clsLog.AddLog(exception.Message, StringResources.GetString(12358), IntConstants.GetFlag(3060));
                }
                finally
                {
                    this.CloseConnection();
                }
            }
            return flag2;
        }

        /// <summary>
        /// Runs four statements in a fixed order, each bound to the same id on one connection. The
        /// first two sit directly in the outer try, so a failure in either skips the rest and
        /// returns the starting flag. The third and fourth each have their own try, so their
        /// failures are logged and the sequence continues.
        /// </summary>
        public bool Destroy4473 ( int id )
        {
            bool flag2 = IntConstants.GetFlag(3064) != 0;
            string cmdText = StringResources.GetString(23038);
            if ( this.TryOpen() )
            {
                // The first command is built before the try block. Only its execution at the next
                // step is covered by the catch.
                SqlCommand command2 = new SqlCommand(cmdText, this.connection);
                SqlParameter parameter = command2.Parameters.AddWithValue(StringResources.GetString(11045), id);
                try
                {
                    command2.ExecuteNonQuery();
                    cmdText = StringResources.GetString(23133);
                    // A new SqlCommand has its own empty parameter collection, so the id parameter
                    // is added again for each statement.
                    command2 = new SqlCommand(cmdText, this.connection);
                    SqlParameter parameter5 = command2.Parameters.AddWithValue(StringResources.GetString(11045), id);
                    int num2 = command2.ExecuteNonQuery();
                    try
                    {
                        // Runs only if the first two statements succeeded. A failure here is
                        // logged with its own flag and does not stop the fourth statement.
                        cmdText = StringResources.GetString(23289);
                        command2 = new SqlCommand(cmdText, this.connection);
                        command2.Parameters.AddWithValue(StringResources.GetString(11045), id);
                        int num3 = command2.ExecuteNonQuery();
                    }
                    catch ( Exception exception )
                    {
                        clsLog.AddLog(exception.Message, StringResources.GetString(12358), IntConstants.GetFlag(3068));
                        flag2 = IntConstants.GetFlag(3072) != 0;
                    }
                    try
                    {
                        // Runs whether or not the third statement succeeded.
                        cmdText = StringResources.GetString(23396);
                        command2 = new SqlCommand(cmdText, this.connection);
                        SqlParameter parameter3 = command2.Parameters.AddWithValue(StringResources.GetString(11045), id);
                        int num4 = command2.ExecuteNonQuery();
                    }
                    catch ( Exception exception2 )
                    {
                        clsLog.AddLog(exception2.Message, StringResources.GetString(12358), IntConstants.GetFlag(3076));
                    }
                    // Reached once the first two statements succeeded and both nested blocks have
                    // finished, whatever their outcome.
                    flag2 = IntConstants.GetFlag(3080) != 0;
                }
                catch ( Exception exception3 )
                {
                    // Catches only failures of the first two statements, since the later two
                    // handle their own.
                    clsLog.AddLog(exception3.Message, StringResources.GetString(12358), IntConstants.GetFlag(3084));
                }
                finally
                {
                    this.CloseConnection();
                }
            }
            return flag2;
        }

        /// <summary>
        /// Unlike Destroy4473, runs a single statement for the id and returns the success flag once
        /// it completes.
        /// </summary>
        public bool DestroyNonNFA4473 ( int id )
        {
            bool flag2 = IntConstants.GetFlag(3088) != 0;
            string cmdText = StringResources.GetString(23491);
            if ( this.TryOpen() )
            {
                try
                {
                    SqlCommand command2 = new SqlCommand(cmdText, this.connection);
                    SqlParameter parameter2 = command2.Parameters.AddWithValue(StringResources.GetString(11045), id);
                    command2.ExecuteNonQuery();
                    flag2 = IntConstants.GetFlag(3092) != 0;
                }
                catch ( Exception exception )
                {
                    clsLog.AddLog(exception.Message, StringResources.GetString(12358), IntConstants.GetFlag(3096));
                }
                finally
                {
                    this.CloseConnection();
                }
            }
            return flag2;
        }

        /// <summary>
        /// The row count is stored but never returned, so callers get no signal. Failures are
        /// logged with their own flag value.
        /// </summary>
        public void SetIntegrationStatus ( int id )
        {
            string cmdText = StringResources.GetString(23747);
            if ( this.TryOpen() )
            {
                try
                {
                    SqlCommand command2 = new SqlCommand(cmdText, this.connection);
                    SqlParameter parameter2 = command2.Parameters.AddWithValue(StringResources.GetString(11045), id);
                    int num2 = command2.ExecuteNonQuery();
                }
                catch ( Exception exception )
                {
                    clsLog.AddLog(exception.Message, StringResources.GetString(12358), IntConstants.GetFlag(3100));
                }
                finally
                {
                    this.CloseConnection();
                }
            }
        }
    }
}
