namespace Singletons
{
    /// <summary>
    /// A text in small letters.
    /// </summary>
    internal static partial class InstanceHolder25
    {
        public static string Invoke(string text) { return text.ToLower(); }
    }
}
