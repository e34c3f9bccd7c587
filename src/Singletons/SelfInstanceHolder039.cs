namespace Singletons
{
    // Helper call: formats the parts into the text.
    internal static partial class SelfInstanceHolder039
    {
        public static string Run(string format, object[] parts) => string.Format(format, parts);
    }
}
