namespace Singletons
{
    /// <summary>
    /// Fills a pattern with two values.
    /// </summary>
    internal static partial class SingletonHolder0975
    {
        public static string Invoke(string format, object first, object second) { return string.Format(format, first, second); }
    }
}
