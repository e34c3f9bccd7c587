namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: replaces every occurrence of a text in a string.
    internal static partial class InstanceHolder020
    {
        public static string Invoke(string text, string oldValue, string newValue) => text.Replace(oldValue, newValue);
    }
}
