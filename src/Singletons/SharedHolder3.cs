namespace Singletons
{
    // Helper call: whether the text contains the other text.
    internal static partial class SharedHolder3
    {
        public static bool Invoke(string text, string part) => text != null && part != null && text.Contains(part);
    }
}
