namespace Singletons
{
    /// <summary>
    /// The country of a purchase.
    /// </summary>
    internal static partial class SingletonHolder1263
    {
        public static void Call(TelvoLio.License.Customer_Info customer, string value) { customer.Country = value; }
    }
}
