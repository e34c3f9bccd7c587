namespace TelvoLio.Dispositions
{
    // Helper call: the restored-database value of the session (Global.Restored).
    internal static partial class InstanceHolder011
    {
        public static string InvokeStatic() => Global.Restored;
        public static string Current() => Global.Restored;
    }
}
