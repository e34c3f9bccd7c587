namespace Singletons
{
    // Helper call: the NFA feature (Global._NFA), under which the acquisition keeps its NFA rows.
    internal static partial class FeatureFlagHolder
    {
        public static bool Get() => TelvoLio.Global._NFA;
    }
}
