namespace TelvoLio.Dispositions
{
    // Helper call: whether the NFA transfers are followed (Global._NFASequence), which gives the window its transfer columns.
    internal static partial class SelfHolder112
    {
        public static bool Execute() => Global._NFASequence;
        public static bool Call() => Global._NFASequence;
    }
}
