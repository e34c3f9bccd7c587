namespace TelvoLio.Dispositions
{
    // Helper call: drops the window's pending disposition record, as the FFL window drops its own (DBConnect.DeleteDisposition).
    internal static partial class InstanceHolder0863
    {
        public static void Invoke(DBConnect db, int recordId) => db.DeleteDisposition(recordId);
        public static void Run(DBConnect db, int recordId) => db.DeleteDisposition(recordId);
    }
}
