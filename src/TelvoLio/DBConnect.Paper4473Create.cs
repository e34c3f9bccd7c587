/*
 * Writes new records to SQL Server through stored procedures: a 4473 paper record with the buyer's
 * personal, identification and event details, a new ID type, and a new venue. Each method follows
 * the same sequence. It opens the shared connection with TryOpen, builds a StoredProcedure command
 * on that connection, binds parameters by name, executes, and closes the connection in a finally
 * block. Exceptions are logged through Startup.ErrorLog and not rethrown, so callers learn of
 * failure only through Paper4473Create's -1 result or, for the void methods, not at all.
 */
namespace TelvoLio
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    using TelvoLio.Utility;

    using DevComponents.DotNetBar.SuperGrid;
    using DevComponents.DotNetBar.SuperGrid.Style;


    public partial class DBConnect : IDisposable
    {
        //Paper 4473 Create
        public int Paper4473Create(string last, string first, string middle, string cadence, string street1, 
                                   string street2, string city, string county, string state, string zip, string birthCityState,
                                   string birthCountry, string birthMonth, string birthDay, string birthYear, string male,
                                   string female, string feet, string inches, string weight, string social, string upin, string hispanic,
                                   string nonhispanic, string alaskan, string african, string asian, string hawaiian, string white,
                                   string stateResidence, string usa, string nonusa, string country, string alianNumber, string eventName,
                                   string eventCity, int eventID, string issueAuthority, string idtype, string idNumber,
                                   string expMonth, string expDay, string expYear, string fflNotes, string pawnYes, string pawnNo,
                                   int userID
                                   )
        {
            // Starts at -1 so that every failure path returns this sentinel instead of a record
            // id: a failed open, a failed execute, or a failed cast.
            int id = -1;
            string sqlCommand = "NewPaper4473Create";

            // When TryOpen reports false, nothing is executed or logged here, and the method
            // returns -1 straight away.
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sqlCommand, connection);
                    // StoredProcedure mode makes SqlClient send each parameter by name, so every
                    // "@" name below must match a parameter of NewPaper4473Create exactly.
                    cmd.CommandType = CommandType.StoredProcedure;

                    // The parameters are added in a different order from the method signature,
                    // which is harmless because binding is by name. AddWithValue infers each SQL
                    // type from the CLR value, so every string goes as nvarchar. A null string is
                    // not converted to DBNull.Value, so SqlClient treats that parameter as not
                    // supplied.
                    SqlParameter paraLast = cmd.Parameters.AddWithValue("@last", last);
                    SqlParameter paraFirst = cmd.Parameters.AddWithValue("@first", first);
                    SqlParameter paraMiddle = cmd.Parameters.AddWithValue("@middle", middle);
                    SqlParameter paraCadence = cmd.Parameters.AddWithValue("@cadence", cadence);
                    SqlParameter paraStreet1 = cmd.Parameters.AddWithValue("@street1", street1);
                    SqlParameter paraStreet2 = cmd.Parameters.AddWithValue("@street2", street2);
                    SqlParameter paraCity = cmd.Parameters.AddWithValue("@city", city);
                    SqlParameter paraCounty = cmd.Parameters.AddWithValue("@county", county);
                    SqlParameter paraState = cmd.Parameters.AddWithValue("@state", state);
                    SqlParameter paraZip = cmd.Parameters.AddWithValue("@zip", zip);
                    SqlParameter paraBirthCityState = cmd.Parameters.AddWithValue("@birthCityState", birthCityState);
                    SqlParameter paraBirthCountry = cmd.Parameters.AddWithValue("@birthCountry", birthCountry);
                    SqlParameter paraFeet = cmd.Parameters.AddWithValue("@feet", feet);
                    SqlParameter paraInches = cmd.Parameters.AddWithValue("@inches", inches);
                    SqlParameter paraWeight = cmd.Parameters.AddWithValue("@weight", weight);
                    SqlParameter paraMale = cmd.Parameters.AddWithValue("@male", male);
                    SqlParameter paraFemale = cmd.Parameters.AddWithValue("@female", female);
                    SqlParameter paraBirthMonth = cmd.Parameters.AddWithValue("@birthMonth", birthMonth);
                    SqlParameter paraBirthDay = cmd.Parameters.AddWithValue("@birthDay", birthDay);
                    SqlParameter paraBirthYear = cmd.Parameters.AddWithValue("@birthYear", birthYear);
                    SqlParameter paraSocial = cmd.Parameters.AddWithValue("@social", social);
                    SqlParameter paraUpin = cmd.Parameters.AddWithValue("@upin", upin);                    
                    SqlParameter paraHispanic = cmd.Parameters.AddWithValue("@hispanic", hispanic);
                    SqlParameter paraNonhispanic = cmd.Parameters.AddWithValue("@nonhispanic", nonhispanic);
                    SqlParameter paraAlaskan = cmd.Parameters.AddWithValue("@alaskan", alaskan);
                    SqlParameter paraAfrican = cmd.Parameters.AddWithValue("@african", african);
                    SqlParameter paraWhite = cmd.Parameters.AddWithValue("@white", white);
                    SqlParameter paraAsian = cmd.Parameters.AddWithValue("@asian", asian);
                    SqlParameter paraHawaiian = cmd.Parameters.AddWithValue("@hawaiian", hawaiian);
                    SqlParameter paraStateResidence = cmd.Parameters.AddWithValue("@stateResidence", stateResidence);
                    SqlParameter paraUSA = cmd.Parameters.AddWithValue("@usa", usa);
                    SqlParameter paraNONUSA = cmd.Parameters.AddWithValue("@nonusa", nonusa);
                    SqlParameter paraCountry = cmd.Parameters.AddWithValue("@country", country);
                    SqlParameter paraAlianNumber = cmd.Parameters.AddWithValue("@alianNumber", alianNumber);
                    SqlParameter paraEventName = cmd.Parameters.AddWithValue("@eventName", eventName);
                    SqlParameter paraEventCity = cmd.Parameters.AddWithValue("@eventCity", eventCity);
                    // eventID is the only int among the record fields, so it binds as a SQL int
                    // rather than text.
                    SqlParameter paraEventID = cmd.Parameters.AddWithValue("@eventID", eventID);
                    SqlParameter paraIssueAuthority = cmd.Parameters.AddWithValue("@issueAuthority", issueAuthority);
                    SqlParameter paraIDType = cmd.Parameters.AddWithValue("@idtype", idtype);
                    SqlParameter paraIDNumber = cmd.Parameters.AddWithValue("@idNumber", idNumber);
                    SqlParameter paraExpMonth = cmd.Parameters.AddWithValue("@expMonth", expMonth);
                    SqlParameter paraExpDay = cmd.Parameters.AddWithValue("@expDay", expDay);
                    SqlParameter paraExpYear = cmd.Parameters.AddWithValue("@expYear", expYear);
                    SqlParameter paraFFLNotes = cmd.Parameters.AddWithValue("@fflNotes", fflNotes);
                    SqlParameter paraPawnYes = cmd.Parameters.AddWithValue("@pawnYes", pawnYes);
                    SqlParameter paraPawnNo = cmd.Parameters.AddWithValue("@pawnNo", pawnNo);
                    SqlParameter paraUserID = cmd.Parameters.AddWithValue("@userID", userID);
                    // The timestamp is taken from the client machine's local clock at the moment
                    // of the call, not supplied by the caller.
                    SqlParameter paraDate = cmd.Parameters.AddWithValue("@date", System.DateTime.Now);

                    // ExecuteScalar returns the first column of the first row. If the procedure
                    // returns no row, the cast of null throws. The same happens if it returns a
                    // non-int type such as decimal, with an InvalidCastException. In either case
                    // the exception is logged and id stays -1.
                    id = (int)cmd.ExecuteScalar();

                    // Runs only after the id has been assigned. If this logging call throws, the
                    // catch still logs the exception, but the method returns the real id rather
                    // than -1.
                    Core.DBLogs(this, id, last, first, middle);
                }
                catch (Exception e)
                {
                    // Swallows the exception after logging it with the source tag and Location, so
                    // the caller sees only the -1 result.
                    Startup.ErrorLog(e.ToString(), "isp.Paper4473Create", Location);
                }
                finally
                {
                    // Closes the connection on both the success and failure paths, so the next
                    // TryOpen call starts from a closed state.
                    bool closeOpen = CloseConnection();
                }
            }
            return id;
        }

        /// <summary>
        /// Inserts an ID type through the NewIDType procedure. The status is fixed at 1, and the
        /// NICS category value is resolved from nics_id by Startup. The method returns nothing, so
        /// failures are visible only in the error log.
        /// </summary>
        public void NewIDType(string idType, string idDescription, string requiresNICS, string hasexpiration, int nics_id)
        {
            string sqlCommand = "NewIDType";
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sqlCommand, connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    // idType binds to @typeName, not to a parameter named after the argument.
                    SqlParameter paraidType = cmd.Parameters.AddWithValue("@typeName", idType);
                    cmd.Parameters.AddWithValue("@typeDescription", idDescription); 
                    SqlParameter paraNICS = cmd.Parameters.AddWithValue("@requiresNICS", requiresNICS);
                    // Every ID type created here receives statusID 1; callers cannot choose
                    // another status.
                    SqlParameter paraStatus = cmd.Parameters.AddWithValue("@statusID", 1);
                    SqlParameter paraHasExp = cmd.Parameters.AddWithValue("@hasExp", hasexpiration);
                    // The value sent is whatever Startup.NICSEventCategory_ID returns for nics_id,
                    // not nics_id itself. That lookup runs inside the try, so if it throws, the
                    // procedure is never executed and the exception is logged.
                    cmd.Parameters.AddWithValue("@nicseventcategory_id", Startup.NICSEventCategory_ID(nics_id));       

                    // No result is read back, so the caller gets no id for the new row.
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    // Logs and swallows the exception. Because the method is void, the caller
                    // cannot detect that the insert failed.
                    Startup.ErrorLog(e.ToString(), "isp.Paper4473Create", Location);
                }
                finally
                {
                    bool closeOpen = CloseConnection();
                }
            }
        }

        public void NewVenue(string eventName, string eventDescription, string street1, string street2, string eventCity, string eventCounty,
            string eventState, string eventZip)
        {
            string sqlCommand = "NewGunShow";

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(sqlCommand, connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    SqlParameter paraName = cmd.Parameters.AddWithValue("@name", eventName);
                    SqlParameter paraDescription = cmd.Parameters.AddWithValue("@description", eventDescription);
                    SqlParameter paraStreet1 = cmd.Parameters.AddWithValue("@street1", street1);
                    SqlParameter paraStreet2 = cmd.Parameters.AddWithValue("@street2", street2);
                    SqlParameter paraCity = cmd.Parameters.AddWithValue("@city", eventCity);
                    SqlParameter paraCounty = cmd.Parameters.AddWithValue("@county", eventCounty);
                    SqlParameter paraState = cmd.Parameters.AddWithValue("@state", eventState);
                    SqlParameter paraZip = cmd.Parameters.AddWithValue("@zip", eventZip);
                    // Every new venue receives statusID 1, the same fixed value used for ID types.
                    SqlParameter paraStatus = cmd.Parameters.AddWithValue("@statusID", 1);

                    // The affected-row count is not returned, so callers cannot tell whether a row
                    // was inserted.
                    int i = cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    // Logs the exception and continues. The caller receives no signal that the
                    // insert failed.
                    Startup.ErrorLog(e.ToString(), "isp.Paper4473Create", Location);
                }
                finally
                {
                    // Releases the connection whether or not the procedure succeeded.
                    bool closeOpen = CloseConnection();
                }
            }
        }
    }
}
