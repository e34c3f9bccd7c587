namespace Singletons
{
    /// <summary>
    /// The ZIP code of a purchase.
    /// </summary>
    internal static partial class SharedInstanceHolder70
    {
        public static void Call(TelvoLio.License.Customer_Info customer, string value) { customer.Zip = value; }
    }
}
