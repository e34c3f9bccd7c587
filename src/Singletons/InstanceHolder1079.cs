namespace Singletons
{
    /// <summary>
    /// The name on the card of a purchase.
    /// </summary>
    internal static partial class InstanceHolder1079
    {
        public static void Call(TelvoLio.License.Customer_Info customer, string value) { customer.NameOnCard = value; }
    }
}
