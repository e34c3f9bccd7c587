namespace TelvoLio.Dispositions
{
    // Helper call: whether NFA dispositions are numbered apart (Global._NFASequence).
    internal static partial class InstanceHolder0754
    {
        public static bool Call() => Global._NFASequence;
    }
}
