namespace Singletons
{
    /// <summary>
    /// A new 4473 seller window.
    /// </summary>
    internal static partial class InstanceHolder1043
    {
        public static TelvoLio.Seller.F4473Seller Invoke() { return new TelvoLio.Seller.F4473Seller(); }
    }
}
