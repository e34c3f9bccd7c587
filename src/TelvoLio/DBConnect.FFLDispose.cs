/*
 * Records firearm dispositions by running a command named FFLDispose, or FFLDisposeFailed for a
 * failed entry, with named parameters on the class's connection. Every method follows the same
 * order: TryOpen must succeed, the parameters are built, ExecuteNonQuery runs, and CloseConnection
 * runs in a finally block so the connection is closed whether the command succeeded or threw. Each
 * method returns true only when the command ran without an exception. A failed open returns false
 * without building the command, and any exception is handed as text to Utility.ShowError instead
 * of being rethrown. The row count is ignored, so true does not mean a row changed.
 */
namespace TelvoLio {
    using System;
    using System.Data.SqlClient;
    public partial class DBConnect : IDisposable {
        /// <summary>
        /// Sends the recipient's name and address as the disposition, and disID as Firearm_ID. This
        /// overload and the one taking firearmID third differ only in argument order, so a call's
        /// meaning depends on where the int sits among the strings.
        /// </summary>
        public bool DisposeFirearms(string disDate, string disName, string disStreet1, string disStreet2, string disCity, string disState, string disZip, int disID, int userID) {
            bool toReturn = false;
            if (this.TryOpen()) {
                try {
                    SqlCommand comm = new SqlCommand("FFLDispose", connection);
                    // The date is added with an explicit VarChar type rather than through
                    // AddWithValue, so its SQL type stays fixed whatever Utility.FormatDateTime
                    // returns.
                    SqlParameter dateParam = comm.Parameters.Add(new SqlParameter("disposition_date", System.Data.SqlDbType.VarChar));
                    comm.Parameters["disposition_date"].Value = Utility.FormatDateTime(disDate);
                    comm.Parameters.AddWithValue("disposition_name", disName);
                    comm.Parameters.AddWithValue("disposition_addressline1", disStreet1);
                    comm.Parameters.AddWithValue("disposition_addressline2", disStreet2);
                    comm.Parameters.AddWithValue("disposition_city", disCity);
                    comm.Parameters.AddWithValue("disposition_state", disState);
                    comm.Parameters.AddWithValue("disposition_zip", disZip);
                    // userID passes through IntToNull before binding, while the firearm ID on the
                    // next line is bound as given.
                    comm.Parameters.AddWithValue("MetaAccount_ID", IntToNull(userID));
                    comm.Parameters.AddWithValue("Firearm_ID", disID);

                    int i = comm.ExecuteNonQuery();
                    // Reached only if ExecuteNonQuery did not throw; the count in i plays no part
                    // in the result.
                    toReturn = true;
                } catch (Exception ex) {
                    // ex.ToString() carries the message and stack trace; execution then falls
                    // through to return false.
                    Utility.ShowError(ex.ToString());
                } finally {
                    Boolean b = CloseConnection();
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Data information for a disposition that's related to a Gunsmith Swap
        /// </summary>
        public bool DisposeGunsmithSwap(string disDate, string disName, string disStreet1, string disStreet2, string disCity, string disState, string disZip, int disID, int userID) {
            bool toReturn = false;
            if (this.TryOpen()) {
                try {
                    // Runs the same FFLDispose command with the same parameters as
                    // DisposeFirearms, plus one extra flag below.
                    SqlCommand comm = new SqlCommand("FFLDispose", connection);
                    SqlParameter dateParam = comm.Parameters.Add(new SqlParameter("disposition_date", System.Data.SqlDbType.VarChar));
                    comm.Parameters["disposition_date"].Value = Utility.FormatDateTime(disDate);
                    comm.Parameters.AddWithValue("disposition_name", disName);
                    comm.Parameters.AddWithValue("disposition_addressline1", disStreet1);
                    comm.Parameters.AddWithValue("disposition_addressline2", disStreet2);
                    comm.Parameters.AddWithValue("disposition_city", disCity);
                    comm.Parameters.AddWithValue("disposition_state", disState);
                    comm.Parameters.AddWithValue("disposition_zip", disZip);
                    // This bit parameter, always set to 1, is the only binding that separates this
                    // call from the plain DisposeFirearms overloads.
                    comm.Parameters.Add("Disposition_is_gunsmithswap", System.Data.SqlDbType.Bit).Value = 1;
                    comm.Parameters.AddWithValue("MetaAccount_ID", IntToNull(userID));
                    comm.Parameters.AddWithValue("Firearm_ID", disID);

                    int i = comm.ExecuteNonQuery();
                    toReturn = true;
                } catch (Exception ex) {
                    Utility.ShowError(ex.ToString());
                } finally {
                    Boolean b = CloseConnection();
                }
            }
            return toReturn;
        }

        /// <summary>
        /// This is used for requests coming from the Firearm's list when the item is already located as part of the dataset.
        /// </summary>
        public bool DisposeFirearms(string disDate, string disName, int firearmID, string disStreet1, string disStreet2, string disCity, string disState, string disZip, int userID) {
            bool toReturn = false;
            // Apart from keeping the command text in a local, this overload binds exactly the
            // parameters of the first DisposeFirearms overload.
            string cmdText = "FFLDispose ";
            if (this.TryOpen()) {
                try {
                    SqlCommand comm = new SqlCommand(cmdText, connection);
                    SqlParameter dateParam = comm.Parameters.Add(new SqlParameter("disposition_date", System.Data.SqlDbType.VarChar));
                    comm.Parameters["disposition_date"].Value = Utility.FormatDateTime(disDate);
                    comm.Parameters.AddWithValue("disposition_name", disName);
                    comm.Parameters.AddWithValue("disposition_addressline1", disStreet1);
                    comm.Parameters.AddWithValue("disposition_addressline2", disStreet2);
                    comm.Parameters.AddWithValue("disposition_city", disCity);
                    comm.Parameters.AddWithValue("disposition_state", disState);
                    comm.Parameters.AddWithValue("disposition_zip", disZip);
                    comm.Parameters.AddWithValue("MetaAccount_ID", IntToNull(userID));
                    comm.Parameters.AddWithValue("Firearm_ID", firearmID);

                    int i = comm.ExecuteNonQuery();
                    toReturn = true;
                } catch (Exception ex) {
                    Utility.ShowError(ex.ToString());
                } finally {
                    Boolean b = CloseConnection();
                }
            }
            return toReturn;
        }

        /// <summary>
        /// This is also used for requests coming from the Firearm's list when the item is already located as part of the dataset.
        /// This one is for updating a disposition where an attempt to enter in a firearm has failed and then
        /// the user deletes it on sight.
        /// </summary>
        public bool DisposeFirearms(string disDate, int firearmID, string disNumber, string disType) {
            bool toReturn = false;
            // A separate command for failed entries that receives no address fields and no
            // MetaAccount_ID, only the date, notes, an enter-name value and the firearm.
            string cmdText = "FFLDisposeFailed";
            if (this.TryOpen()) {
                try {
                    SqlCommand comm = new SqlCommand(cmdText, connection);
                    SqlParameter dateParam = comm.Parameters.Add(new SqlParameter("disposition_date", System.Data.SqlDbType.VarChar));
                    comm.Parameters["disposition_date"].Value = Utility.FormatDateTime(disDate);
                    // Notes join type and number, e.g. disType "Destroyed" with disNumber "A12"
                    // gives "Destroyed (A12)"; a null disNumber concatenates as empty, giving
                    // "Destroyed ()".
                    comm.Parameters.AddWithValue("disposition_notes", disType + " (" + disNumber + ")");
                    // disType is also sent on its own, so it is stored both inside the notes and
                    // in this field.
                    comm.Parameters.AddWithValue("Disposition_to_entername", disType);
                    comm.Parameters.AddWithValue("Firearm_ID", firearmID);

                    int i = comm.ExecuteNonQuery();
                    toReturn = true;
                } catch (Exception ex) {
                    Utility.ShowError(ex.ToString());
                } finally {
                    CloseConnection();
                }
            }

            // False covers both a failed TryOpen and a thrown exception, and callers cannot tell
            // the two apart from this value.
            return toReturn;
        }
    }
}
