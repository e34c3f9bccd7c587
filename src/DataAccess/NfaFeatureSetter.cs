namespace DataAccess
{
    // Helper call: records whether the NFA feature is on (Global._NFAFeature).
    internal static class NfaFeatureSetter
    {
        public static void Invoke(bool nfaFeature) => TelvoLio.Global._NFAFeature = nfaFeature;
    }
}
