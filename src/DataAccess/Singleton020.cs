namespace DataAccess
{
    // Helper call: the row with a primary key value (DataRowCollection.Find).
    internal static class Singleton020
    {
        public static System.Data.DataRow Invoke(System.Data.DataRowCollection rows, object key) => rows.Find(key);
    }
}
