namespace TelvoLio.Dispositions
{
    internal static partial class InstanceHolder0454
    {
        public static bool Execute() => Global._DYMO;
    }
}
