namespace Singletons
{
    // Helper call: a string without surrounding spaces.
    internal static partial class SharedHolder81
    {
        public static string Invoke(string text) => text.Trim();
    }
}
