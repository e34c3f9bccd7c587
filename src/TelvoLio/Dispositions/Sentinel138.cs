namespace TelvoLio.Dispositions
{
    // Helper call: the one character a text holds.
    internal static partial class Sentinel138
    {
        public static char Call(string text) => char.Parse(text);
    }
}
