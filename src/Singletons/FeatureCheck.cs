namespace Singletons
{
    /// <summary>
    /// Whether the store's state has a waiting period (session).
    /// </summary>
    internal static partial class FeatureCheck
    {
        public static bool Call() { return TelvoLio.Global._WaitState; }
    }
}
