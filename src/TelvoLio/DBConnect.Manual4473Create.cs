/*
 * Three methods on the partial DBConnect class write rows through the shared connection. Each one
 * reads its SQL text from StringResources by key, calls TryOpen, binds named parameters and runs
 * the command. Exceptions are sent to Form_Main.ErrorLog, and a finally block closes the
 * connection whenever TryOpen succeeded. InsertUserData returns a bool. The two create methods
 * return the int scalar the query yields and report the new row to Form_Main.InsertedBuyer.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Singletons;

namespace TelvoLio
{
    public partial class DBConnect :IDisposable
    {
        public bool InsertUserData(string user_name, string user_pass, string user_fullname, string user_title)
        {
            // Stays false if TryOpen fails or the command throws, because then the assignment
            // after ExecuteNonQuery is never reached.
            bool success = false;
            string sqlStu = StringResources.GetString(53424);

            // When TryOpen returns false, no command runs and CloseConnection is not called, so
            // the default result goes straight back to the caller.
            if (TryOpen())
            {
                try
                {
                    SqlCommand cmdF = new SqlCommand(sqlStu, connection);
                    cmdF.Parameters.AddWithValue("@user_name", user_name);
                    cmdF.Parameters.AddWithValue("@user_pass", user_pass);
                    SqlParameter parUserFullName = cmdF.Parameters.AddWithValue("@user_fullname", user_fullname);
                    SqlParameter parUserTitle = cmdF.Parameters.AddWithValue("@user_title", user_title);
                    int c = cmdF.ExecuteNonQuery();
                    // The result comes from IntConstants.GetFlag(4024) compared with zero. The
                    // affected-row count in c does not feed into it.
                    success = IntConstants.GetFlag(4024) != 0;
                }//Create the user in the DB
                catch (Exception ex)
                {
                    // The exception is logged and swallowed, so the caller only sees the default
                    // false.
                    Form_Main.ErrorLog(ex.Source, StringResources.GetString(12358), IntConstants.GetFlag(4028));
                }
                finally { CloseConnection(); }
            }

            return success;//return the status to the calling point
        }

        public int Manual4473Create(string last, string first, string middle, string street, string city, string county, string state, string zip)
        {
            // GunId is returned unchanged if the connection cannot open or anything before the
            // ExecuteScalar assignment throws.
            int GunId = IntConstants.GetFlag(4032);
            string sqlCreateF4473 = StringResources.GetString(53736);

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmdF = new SqlCommand(sqlCreateF4473, connection);
                    SqlParameter parLast = cmdF.Parameters.AddWithValue("@last_name", last);
                    SqlParameter parFirst = cmdF.Parameters.AddWithValue("@first_name", first);
                    SqlParameter parMiddle = cmdF.Parameters.AddWithValue("@middle_name", middle);
                    SqlParameter parStreet = cmdF.Parameters.AddWithValue("@home_street", street);
                    SqlParameter parCity = cmdF.Parameters.AddWithValue("@home_city", city);
                    SqlParameter parCounty = cmdF.Parameters.AddWithValue("@home_county", county);
                    SqlParameter parState = cmdF.Parameters.AddWithValue("@home_state", state);
                    SqlParameter parZip = cmdF.Parameters.AddWithValue("@home_zip", zip);
                    // These fixed values are bound on every call, whatever the caller passes.
                    SqlParameter parBirthA = cmdF.Parameters.AddWithValue("@birth_age", "N/A");
                    SqlParameter parBirthS = cmdF.Parameters.AddWithValue("@birth_sex", "M");
                    SqlParameter parEthnicity = cmdF.Parameters.AddWithValue("@ethnicity", "8");
                    SqlParameter parRace = cmdF.Parameters.AddWithValue("@race", "01");
                    SqlParameter parBirthP = cmdF.Parameters.AddWithValue("@birth_place", "N/A");
                    SqlParameter parCitize = cmdF.Parameters.AddWithValue("@citizenship", "1");
                    // These two parameter names come from StringResources, so they must match
                    // placeholders in the SQL text read from key 53736.
                    SqlParameter parExtraFirst = cmdF.Parameters.AddWithValue(StringResources.GetString(54820), "1");
                    SqlParameter parExtraSecond = cmdF.Parameters.AddWithValue(StringResources.GetString(54825), StringResources.GetString(54830));
                    // ExecuteScalar returns the first column of the first row. Unboxing a null or
                    // DBNull result throws, the catch logs it, and GunId keeps its default.
                    GunId = (int)cmdF.ExecuteScalar();
                    // GunId is already set before this call. If InsertedBuyer throws, the catch
                    // logs it and the method still returns the new id.
                    Form_Main.InsertedBuyer(this, GunId, last, first, middle);
                }//create F4473 transistion step results
                catch (Exception ex)
                {
                    // Logs with its own IntConstants value, separate from the ones used by the
                    // other two methods.
                    Form_Main.ErrorLog(ex.Source, StringResources.GetString(12358), IntConstants.GetFlag(4036));
                }
                finally { CloseConnection(); }
            }

            return GunId;//return the status to the calling point
        }

        public int ManualF4473Create(string last, string first, string middle, string street, string city, string county, string state, string zip)
        {
            // Same flow as Manual4473Create, but it uses SQL key 54839 and binds only the eight
            // caller values, with no fixed defaults.
            int GunId = IntConstants.GetFlag(4040);
            string sqlCreateF4473 = StringResources.GetString(54839);

            if (TryOpen())
            {
                try
                {
                    SqlCommand cmdF = new SqlCommand(sqlCreateF4473, connection);
                    cmdF.Parameters.AddWithValue("@last_name", last);
                    SqlParameter parFirst = cmdF.Parameters.AddWithValue("@first_name", first);
                    SqlParameter parMiddle = cmdF.Parameters.AddWithValue("@middle_name", middle);
                    cmdF.Parameters.AddWithValue("@home_street", street);
                    cmdF.Parameters.AddWithValue("@home_city", city);
                    cmdF.Parameters.AddWithValue("@home_county", county);
                    cmdF.Parameters.AddWithValue("@home_state", state);
                    cmdF.Parameters.AddWithValue("@home_zip", zip);
                    // The same unboxing rule applies here: a null or non-int scalar throws, and
                    // the default from GetFlag(4040) is returned.
                    GunId = (int)cmdF.ExecuteScalar();

                    Form_Main.InsertedBuyer(this, GunId, last, first, middle);
                }//create F4473 transistion step results
                catch (Exception ex)
                {
                    Form_Main.ErrorLog(ex.Source, StringResources.GetString(12358), IntConstants.GetFlag(4044));
                }
                finally { CloseConnection(); }
            }

            return GunId;//return the status to the calling point
        }
    }
}
