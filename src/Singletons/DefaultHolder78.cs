namespace Singletons
{
    // Helper call: a character as text in a culture.
    internal static partial class DefaultHolder78
    {
        public static string Call(ref char c, System.IFormatProvider provider) => c.ToString(provider);
    }
}
