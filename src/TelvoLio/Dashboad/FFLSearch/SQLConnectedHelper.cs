namespace TelvoLio.Dashboad.FFLSearch
{
    /// <summary>
    /// The database check the LEO search window makes when it opens (DBConnect.Connect): when the program
    /// counts itself connected a failure is shown, otherwise it is only logged.
    /// </summary>
    public static class SQLConnectedHelper
    {
        public static void Connect(bool connected)
        {
            using (DBConnect db = new DBConnect())
            {
                db.Connect(connected ? "ErrorMSG" : "Silent");
            }
        }
    }
}
