namespace Singletons
{
    /// <summary>
    /// A new data access.
    /// </summary>
    internal static partial class DataAccessFactory
    {
        public static TelvoLio.DataAccess Run() { return new TelvoLio.DataAccess(); }
        public static TelvoLio.DataAccess Invoke() { return new TelvoLio.DataAccess(); }
    }
}
