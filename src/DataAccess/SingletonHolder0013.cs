namespace DataAccess
{
    // Helper call: whether the NFA feature is on (Global._NFAFeature, which the manufacturing
    // windows' constructors record through NfaFeatureSetter); the windows add their extra columns then.
    internal static class SingletonHolder0013
    {
        public static bool Invoke() => TelvoLio.Global._NFAFeature;
        public static bool Call() => TelvoLio.Global._NFAFeature;
        public static bool Check() => TelvoLio.Global._NFAFeature;
        public static bool Run() => TelvoLio.Global._NFAFeature;
        public static bool IsEnabled() => TelvoLio.Global._NFAFeature;
    }
}
