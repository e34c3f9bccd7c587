namespace Singletons
{
    // Helper call: the signed-in user's id.
    internal static partial class DefaultHolder19
    {
        public static int Call() => TelvoLio.Global._user_id;
        public static int Get() => TelvoLio.Global._user_id;
        public static int Invoke() => TelvoLio.Global._user_id;
    }
}
