namespace Singletons
{
    // Helper call: formats one value into the text.
    internal static partial class SingletonHolder088
    {
        public static string Call(string format, object value) => string.Format(format, value);
    }
}
