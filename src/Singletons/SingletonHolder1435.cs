namespace Singletons
{
    /// <summary>
    /// The amount of a purchase.
    /// </summary>
    internal static partial class SingletonHolder1435
    {
        public static void Call(TelvoLio.License.Customer_Info customer, decimal value) { customer.Amount = value; }
    }
}
