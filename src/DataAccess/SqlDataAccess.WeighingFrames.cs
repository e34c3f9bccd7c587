/*
 * Runs parameterised SQL commands that record frame status, save a weighing record, insert one row
 * per DataTable entry and delete records, all on the class's shared connection. Each method
 * follows the same cycle: open the connection with TryOpenConnection, build one SqlCommand,
 * execute it, and close the connection in a finally block. Failures are written to the event log,
 * not thrown, when they are caught.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess {
  internal sealed partial class SqlDataAccess : IDisposable {
    /// <summary>
    /// Returns true only when the connection opened and the command ran without throwing. If the
    /// connection can't be opened, nothing is executed and false is returned.
    /// </summary>
    public bool
    SaveStatus ( int ANON_NumFrame, int ANON_Seq ) {
      bool ANON_Result = false;
      string ANON_Query = "ANON_Query_1";

      if ( TryOpenConnection() ) {
        try {
          SqlCommand cmd = new SqlCommand( ANON_Query, connection );
          SqlParameter ANON_Param_1 = cmd.Parameters.AddWithValue( "ANON_Param_1", ANON_Seq );
          SqlParameter ANON_Param_2 = cmd.Parameters.AddWithValue( "ANON_Param_2", ANON_NumFrame );

          // The affected row count is ignored, so a command that matches zero rows still counts as
          // success.
          int affectedRecordCount = cmd.ExecuteNonQuery();

          ANON_Result = true;
        }


        catch ( Exception ex ) {
          // Every method here logs with the same method tag and the value 1, so log entries don't
          // identify which operation failed.
          WriteEventLog( ex.Message, "ANON_Method_1", 1 );
        }
        finally {
          // This runs after both success and a caught exception, so the connection is not left
          // open after the call.
          bool closeConnectionResult = TryCloseConnection();
        }


      }

      return ( ANON_Result );
    }

    /// <summary>
    /// Binds all eleven arguments to one command. As in SaveStatus, the return value means
    /// "executed without exception", not "a row was written".
    /// </summary>
    public bool
    SaveRecord ( string ANON_LinNum,
    string ANON_PlueText,
    string ANON_Recipe,
    DateTime StartWeighDateTime,
    DateTime EndWeighDateTime,
    int ANON_NumWeighing,
    int ANON_NumFrame,
    string ANON_BatchID,
    string ANON_MatCode,
    string ANON_Abaque,
    string ANON_CartID ) {
      bool ANON_Result = false;
      string ANON_Query = "ANON_Query_2";

      if ( TryOpenConnection() ) {
        try {
          SqlCommand cmd = new SqlCommand( ANON_Query, connection );
          SqlParameter ANON_Param_3 = cmd.Parameters.AddWithValue( "ANON_Func_5", ANON_LinNum );
          SqlParameter ANON_Param_4 = cmd.Parameters.AddWithValue( "ANON_Func_6", ANON_PlueText );
          SqlParameter ANON_Param_5 = cmd.Parameters.AddWithValue( "ANON_Func_7", ANON_Recipe );
          // AddWithValue infers the SQL type from the CLR type, so both DateTime arguments are
          // sent as date/time parameters.
          SqlParameter ANON_Param_6 = cmd.Parameters.AddWithValue( "ANON_Func_8", StartWeighDateTime );
          SqlParameter ANON_Param_7 = cmd.Parameters.AddWithValue( "ANON_Func_9", EndWeighDateTime );
          SqlParameter ANON_Param_8 = cmd.Parameters.AddWithValue( "ANON_Func_10", ANON_NumWeighing );
          // This uses the same parameter name that SaveStatus uses for the frame number.
          cmd.Parameters.AddWithValue( "ANON_Param_2", ANON_NumFrame );
          SqlParameter ANON_Param_9 = cmd.Parameters.AddWithValue( "ANON_Func_11", ANON_BatchID );
          cmd.Parameters.AddWithValue( "ANON_Func_12", ANON_MatCode );
          cmd.Parameters.AddWithValue( "ANON_Func_13", ANON_Abaque );
          cmd.Parameters.AddWithValue( "ANON_Func_14", ANON_CartID );

          int affectedRecordCount = cmd.ExecuteNonQuery();

          ANON_Result = true;

        }


        catch ( Exception ex ) {
          WriteEventLog( ex.Message, "ANON_Method_1", 1 );
        }
        finally {
          bool closeConnectionResult = TryCloseConnection();

        }


      }

      return ( ANON_Result );
    }

    public void
    InsertRows ( DataTable ANON_ReceiveData, int ANON_NumFrame ) {
      string ANON_Query = "ANON_Query_3";

      if ( TryOpenConnection() ) {
        try {
          SqlCommand cmd = new SqlCommand( ANON_Query, connection );

          // Executes one command per row on the same connection. An empty table still opens and
          // closes the connection but executes nothing.
          for ( int i = 0; i < ANON_ReceiveData.Rows.Count; i++ ) {
            SqlParameter ANON_Param_4 = cmd.Parameters.AddWithValue( "ANON_Param_2", ANON_NumFrame );
            // Convert.ToInt32 throws on DBNull or non-numeric text. That error is not a
            // SqlException, so it escapes the catch below; the finally block still closes the
            // connection.
            cmd.Parameters.AddWithValue( "ANON_Param_1", Convert.ToInt32(ANON_ReceiveData.Rows[i]["_TARGRET"]));

            int affectedRecordCount = cmd.ExecuteNonQuery();

            // The parameters are cleared so the next row's AddWithValue calls don't add the same
            // names a second time.
            cmd.Parameters.Clear();

          }
        }


        catch ( SqlException ex ) {
          // Only SqlException is caught. Rows executed before the failing one have already run,
          // and the remaining rows are skipped.
          WriteEventLog( ex.Message, "ANON_Method_1", 1 );
        }
        finally {
          bool closeConnectionResult = TryCloseConnection();

        }


      }
    }

    public void
    InsertRowsWithLimit ( DataTable ANON_ReceiveData, int ANON_NumFrame, int ANON_PeteOverfill ) {
      string ANON_Query = "ANON_Query_4";

      if ( TryOpenConnection() ) {
        try {
          SqlCommand cmd = new SqlCommand( ANON_Query, connection );

          for ( int i = 0; i < ANON_ReceiveData.Rows.Count; i++ ) {
            SqlParameter ANON_Param_4 = cmd.Parameters.AddWithValue( "ANON_Param_2", ANON_NumFrame );

            SqlParameter ANON_Param_1 = cmd.Parameters.AddWithValue( "ANON_Param_1", Convert.ToInt32(ANON_ReceiveData.Rows[i]["_TARGRET"]));

            // The same limit value is sent with every row, alongside the frame number and that
            // row's column value.
            SqlParameter ANON_Param_2 = cmd.Parameters.AddWithValue( "ANON_Param_3", ANON_PeteOverfill );

            int affectedRecordCount = cmd.ExecuteNonQuery();

            cmd.Parameters.Clear();

          }
        }


        catch ( SqlException ex ) {
          WriteEventLog( ex.Message, "ANON_Method_1", 1 );
        }
        finally {
          bool closeConnectionResult = TryCloseConnection();
        }


      }
    }

    public void
    DeleteRecord ( int ANON_Abaque, int ANON_PeteOverfill ) {
      string ANON_Query = "ANON_Query_5";

      if ( TryOpenConnection() ) {
        try {
          SqlCommand cmd = new SqlCommand( ANON_Query, connection );

          SqlParameter ANON_Param_3 = cmd.Parameters.AddWithValue( "ANON_Param_3", ANON_PeteOverfill );
          // The int argument is bound to the parameter name that other methods here use for the
          // sequence or per-row value.
          cmd.Parameters.AddWithValue( "ANON_Param_1", ANON_Abaque);

          int affectedRecordCount = cmd.ExecuteNonQuery();
          cmd.Parameters.Clear();


        }
        catch ( SqlException ex ) {
          WriteEventLog( ex.Message, "ANON_Method_1", 1 );
        }
        finally {
          bool closeConnectionResult = TryCloseConnection();

        }


      }
    }
  }
}
