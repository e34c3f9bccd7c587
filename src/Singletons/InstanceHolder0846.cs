namespace Singletons
{
    /// <summary>
    /// Whether the NFA feature is on for the session.
    /// </summary>
    internal static partial class InstanceHolder0846
    {
        public static bool IsEnabled() { return TelvoLio.Global._NFAFeature; }
    }
}
