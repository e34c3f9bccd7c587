namespace TelvoLio.Dispositions
{
    // Helper call: records the gunsmith return's disposition (DBConnect.DispositionTransaction); true once it is written.
    internal static partial class SelfHolder103
    {
        public static bool Invoke(DBConnect db, string date, string reference, string code, string name, string amount, string remarks, string status, int firearmId, int userId)
        {
            db.DispositionTransaction(date, reference, code, name, amount, remarks, status, firearmId, userId);
            return true;
        }
    }
}
