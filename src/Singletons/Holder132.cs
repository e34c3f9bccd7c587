namespace Singletons
{
    // Helper call: a new data access object.
    internal static partial class Holder132
    {
        public static TelvoLio.DataAccess InvokeStatic() => new TelvoLio.DataAccess();
    }
}
