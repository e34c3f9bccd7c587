namespace Singletons
{
    /// <summary>
    /// The city of a purchase.
    /// </summary>
    internal static partial class InstanceHolder1116
    {
        public static void Call(TelvoLio.License.Customer_Info customer, string value) { customer.City = value; }
    }
}
