namespace Singletons
{
    /// <summary>
    /// A text in capitals.
    /// </summary>
    internal static partial class SingletonHolder0582
    {
        public static string Invoke(string text) { return text.ToUpper(); }
    }
}
