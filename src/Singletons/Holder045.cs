namespace Singletons
{
    // Helper call: the restored-database text the session holds (Global.Restored).
    internal static partial class Holder045
    {
        public static string Call() => TelvoLio.Global.Restored;
    }
}
