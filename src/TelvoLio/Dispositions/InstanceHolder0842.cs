namespace TelvoLio.Dispositions
{
    // Helper call: a saved option of the user, read with the statement the window reads its other user options with (DBConnect.GetSQLResults).
    internal static partial class InstanceHolder0842
    {
        public static string Invoke(DBConnect db, int userId, string option) => db.GetSQLResults(userId, option);
    }
}
