namespace TelvoLio.Dispositions
{
    // Helper call: whether two texts are equal.
    internal static partial class CobaltJournal
    {
        public static bool Invoke(string left, string right) => left == right;
    }
}
