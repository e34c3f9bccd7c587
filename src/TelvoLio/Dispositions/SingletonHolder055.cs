namespace TelvoLio.Dispositions
{
    // Helper call: a typed text as stored (its surrounding blanks removed).
    internal static partial class SingletonHolder055
    {
        public static string Invoke(string text) => text.Trim();
    }
}
