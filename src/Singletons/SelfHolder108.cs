namespace Singletons
{
    /// <summary>
    /// The transfer receipt switch as SaveTransferReceipt stores it ("switchButtonNamePrefix").
    /// </summary>
    internal static partial class SelfHolder108
    {
        public static bool IsEnabled() { using (TelvoLio.DBConnect db = new TelvoLio.DBConnect("")) { return db.Option("switchButtonNamePrefix"); } }
    }
}
