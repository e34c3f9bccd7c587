namespace Singletons
{
    // Helper call: administrator mode (Global._AdminMode).
    internal static partial class DefaultHolder42
    {
        public static bool Get() => TelvoLio.Global._AdminMode;
        public static bool Call() => TelvoLio.Global._AdminMode;
    }
}
