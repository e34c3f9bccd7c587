namespace TelvoLio.Dispositions
{
    internal static partial class InstanceHolder011
    {
        public static string Call() => Global.Restored;
    }
}
