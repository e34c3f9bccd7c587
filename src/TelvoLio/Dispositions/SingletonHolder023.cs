namespace TelvoLio.Dispositions
{
    // Helper call: records the stock entry of a disposition (DBConnect.RecordDispositionCode).
    internal static partial class SingletonHolder023
    {
        public static void Invoke(DBConnect db, string query, int firearmId, string text, bool flag) => db.RecordDispositionCode(query, firearmId, text, flag);
    }
}
