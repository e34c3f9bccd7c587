namespace Singletons
{
    /// <summary>
    /// The company of a purchase.
    /// </summary>
    internal static partial class InstanceHolder964
    {
        public static void Call(TelvoLio.License.Customer_Info customer, string value) { customer.Company = value; }
    }
}
