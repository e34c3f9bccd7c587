namespace App.Payments.Receipts
{
    // Helper call: the store's name, which closes the QuickBooks notices.
    internal static partial class CompanyInfo
    {
        public static string Invoke() { using (var data = new TelvoLio.DataAccess()) { TelvoLio.Models.Store_Model store = TelvoLio.Dispositions.StoreModelCollection.LoadSingleStore(data); return store == null ? string.Empty : store.Name; } }
    }
}
