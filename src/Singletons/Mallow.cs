namespace Singletons
{
    /// <summary>
    /// The state of a purchase.
    /// </summary>
    internal static partial class Mallow
    {
        public static void Call(TelvoLio.License.Customer_Info customer, string value) { customer.State = value; }
    }
}
