namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: splits a string at the given characters.
    internal static partial class SingletonHolder100
    {
        public static string[] Invoke(string text, char[] separators) => text.Split(separators);
    }
}
