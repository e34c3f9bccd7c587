// helper call class: its calls in Singletons/QuickBooksGateway.cs, written from the call sites (argument and result types) and the QuickBooks options window, which saves the connection string as the setting GetString(22789) of the catalog GetString(16745).
namespace Singletons
{
    internal static partial class InstanceHolder1403
    {
        public static string GetConnectionString() { using (TelvoLio.DBConnect db = new TelvoLio.DBConnect(StringResources.GetString(16745))) { return db.GetSetting(StringResources.GetString(22789)); } }
    }
}
