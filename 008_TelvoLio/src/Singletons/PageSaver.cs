namespace TelvoLio.Dispositions
{
    // Helper call: puts a firearm on a gunsmith return's (or the dispose window's) disposition record with its quantity
    // (DBConnect.SaveDispositionItem).
    internal static partial class PageSaver
    {
        public static void Invoke(DBConnect db, int recordId, int firearmId, int quantity)
        {
            db.SaveDispositionItem(recordId, firearmId, quantity);
        }
    }
}
