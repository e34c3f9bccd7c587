namespace TelvoLio
{
    /// <summary>The error log and buyer notices of DBConnect's 4473 and user writes (written from their callers in DBConnect.Manual4473Create).</summary>
    public static class Form_Main
    {
        public static void ErrorLog(string message, string caption, int eventId)
        {
            TelvoLio.ErrorLog.Write(message, caption, eventId);
        }

        /// <summary>Writes a notice of the buyer a new 4473 was made for to the program's log.</summary>
        public static void InsertedBuyer(DBConnect connection, int f4473Id, string last, string first, string middle)
        {
            ErrorLogger.AddtoLog(string.Format("4473 {0} made for {1}, {2} {3}", f4473Id, last, first, middle).Trim());
        }
    }

    /// <summary>The manufacturing step DBConnect runs on a connection before a manufacturing query (written from its caller).</summary>
    public static class DBMNUpdate
    {
        /// <summary>Sets the connection up for manufacturing (FFLManagement.SetManufacturingID).</summary>
        public static void UpdateD2000(System.Data.SqlClient.SqlConnection connection, string caller)
        {
            FFLManagement.SetManufacturingID(connection, caller);
        }
    }
}
