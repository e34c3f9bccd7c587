namespace Singletons
{
    /// <summary>
    /// The card's expiry of a purchase.
    /// </summary>
    internal static partial class InstanceHolder136
    {
        public static void Call(TelvoLio.License.Customer_Info customer, string value) { customer.ExpirationDate = value; }
    }
}
