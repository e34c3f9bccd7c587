namespace Singletons
{
    /// <summary>
    /// Whether the gunsmith book is used (Global._Gunsmith).
    /// </summary>
    internal static partial class InstanceHolder843
    {
        public static bool Run() { return TelvoLio.Global._Gunsmith; }
    }
}
