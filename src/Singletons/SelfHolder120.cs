using TelvoLio;

namespace Singletons
{
    /// <summary>
    /// Whether the NFA feature is on.
    /// </summary>
    internal static class SelfHolder120
    {
        public static bool Get()
        {
            return Global._NFAFeature;
        }

        public static bool Run()
        {
            return Global._NFAFeature;
        }
    }
}
