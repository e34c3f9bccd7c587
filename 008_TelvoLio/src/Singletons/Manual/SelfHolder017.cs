namespace TelvoLio.Dispositions
{
    // Helper call: a text part as stored (its surrounding blanks removed).
    internal static partial class SelfHolder017
    {
        public static string Invoke(string text) => text.Trim();
    }
}
