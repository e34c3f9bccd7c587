namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: part of a string.
    internal static partial class InstanceHolder141
    {
        public static string Invoke(string text, int start, int length) => text.Substring(start, length);
    }
}
