namespace Singletons
{
    /// <summary>
    /// The phone number of a purchase.
    /// </summary>
    internal static partial class InstanceHolder1438
    {
        public static void Call(TelvoLio.License.Customer_Info customer, string value) { customer.PhoneNumber = value; }
    }
}
