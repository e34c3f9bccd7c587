namespace Singletons
{
    /// <summary>
    /// The first characters of a text (text.Substring(0, length)): a stored name without its
    /// trailing characters.
    /// </summary>
    internal static partial class InstanceHolder1127
    {
        public static string Call(string text, int length)
        {
            return text.Substring(0, length);
        }

        public static string Invoke(string text, int length)
        {
            return text.Substring(0, length);
        }
    }
}
