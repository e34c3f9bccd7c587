namespace TelvoLio.Dispositions
{
    // Helper call: puts a firearm on a gunsmith return's (or the FFL disposition window's) disposition record with its
    // quantity (DBConnect.SaveDispositionItem's statement); true when it was stored (the FFL disposition window reads it).
    internal static partial class PageSaver
    {
        public static bool Invoke(DBConnect db, int recordId, int firearmId, int quantity)
        {
            return db.AddDispositionItem(recordId, firearmId, quantity);
        }
    }
}
