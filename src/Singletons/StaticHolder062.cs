namespace Singletons
{
    /// <summary>
    /// The address of a purchase.
    /// </summary>
    internal static partial class StaticHolder062
    {
        public static void Call(TelvoLio.License.Customer_Info customer, string value) { customer.Address = value; }
    }
}
