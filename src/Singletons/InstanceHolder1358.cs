namespace Singletons
{
    /// <summary>
    /// The phone number of a purchase.
    /// </summary>
    internal static partial class InstanceHolder1358
    {
        public static string Call(TelvoLio.License.Customer_Info customer) { return customer.PhoneNumber; }
    }
}
