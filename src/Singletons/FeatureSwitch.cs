namespace Singletons
{
    // Helper call: the NFA feature (Global._NFA), as FeatureFlagHolder in AcquireUC.
    internal static partial class FeatureSwitch
    {
        public static bool Call() => TelvoLio.Global._NFA;
    }
}
