namespace Singletons
{
    /// <summary>
    /// The e-mail address of a purchase.
    /// </summary>
    internal static partial class InstanceHolder674
    {
        public static void Call(TelvoLio.License.Customer_Info customer, string value) { customer.EMail = value; }
    }
}
