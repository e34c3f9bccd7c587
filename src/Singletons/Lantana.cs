namespace Singletons
{
    /// <summary>
    /// The card number of a purchase.
    /// </summary>
    internal static partial class Lantana
    {
        public static void Call(TelvoLio.License.Customer_Info customer, string value) { customer.CardNumber = value; }
    }
}
