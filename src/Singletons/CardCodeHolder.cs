namespace Singletons
{
    /// <summary>
    /// The card code of a purchase.
    /// </summary>
    internal static partial class CardCodeHolder
    {
        public static void Call(TelvoLio.License.Customer_Info customer, string value) { customer.CardCode = value; }
    }
}
