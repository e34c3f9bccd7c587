using System.Data.SqlClient;

namespace TelvoLio
{
    /// <summary>
    /// Session settings sent on an open connection (written from its caller, DBConnect.GetVendorInfo).
    /// </summary>
    public static class SqlConnectionExtensions
    {
        /// <summary>Sets the session's date order (SET DATEFORMAT), e.g. "ymd", so date text is read year-month-day.</summary>
        public static void SetDateFormatYMD(this SqlConnection connection, string format)
        {
            string order = (format ?? string.Empty).Trim().ToLowerInvariant();
            switch (order)
            {
                case "mdy": case "dmy": case "ymd": case "ydm": case "myd": case "dym": break;
                default: order = "ymd"; break;
            }
            using (SqlCommand cmd = new SqlCommand("SET DATEFORMAT " + order + ";", connection))
            {
                cmd.ExecuteNonQuery();
            }
        }
    }
}
