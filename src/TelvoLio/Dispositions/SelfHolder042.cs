namespace TelvoLio.Dispositions
{
    // Helper call: the window that asks for the packing slip's customer.
    internal static partial class SelfHolder042
    {
        public static FFLtoFFLCustomerInfo Get() => new FFLtoFFLCustomerInfo();
    }
}
