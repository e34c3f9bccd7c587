namespace Singletons
{
    /// <summary>
    /// A new card purchase.
    /// </summary>
    internal static partial class SingletonHolder0505
    {
        public static TelvoLio.License.Customer_Info Invoke() { return new TelvoLio.License.Customer_Info(); }
    }
}
