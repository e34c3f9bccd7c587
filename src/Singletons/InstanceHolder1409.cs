namespace Singletons
{
    /// <summary>
    /// Whether the gunsmith book is used (Global._Gunsmith).
    /// </summary>
    internal static partial class InstanceHolder1409
    {
        public static bool Call() { return TelvoLio.Global._Gunsmith; }
    }
}
