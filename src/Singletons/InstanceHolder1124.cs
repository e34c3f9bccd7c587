namespace Singletons
{
    /// <summary>
    /// Whether the transaction number may be overridden (session).
    /// </summary>
    internal static partial class InstanceHolder1124
    {
        public static bool Invoke() { return TelvoLio.Global._TransNumberOverride; }
    }
}
