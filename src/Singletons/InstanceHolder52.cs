namespace Singletons
{
    // Helper call: the text from the position on (string.Substring), as the readable licence key in AcquireManUC.
    internal static partial class InstanceHolder52
    {
        public static string Invoke(string text, int start) => text.Substring(start);
    }
}
