namespace Singletons
{
    /// <summary>
    /// Whether the administrator tools are on (Global._AdminMode): the main window's Updates bar shows with them.
    /// </summary>
    internal static partial class SingletonHolder027
    {
        public static bool Call() { return TelvoLio.Global._AdminMode; }
    }
}
