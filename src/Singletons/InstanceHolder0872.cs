namespace Singletons
{
    /// <summary>
    /// Whether QuickBooks is used (Global._QuickBooks).
    /// </summary>
    internal static partial class InstanceHolder0872
    {
        public static bool Call() { return TelvoLio.Global._QuickBooks; }
        public static bool Run() { return TelvoLio.Global._QuickBooks; }
    }
}
