namespace Singletons
{
    // Helper call: the single character a string holds.
    internal static partial class Holder087
    {
        public static char Call(string text) => char.Parse(text);
    }
}
