namespace Singletons
{
    /// <summary>
    /// Fills a pattern with values.
    /// </summary>
    internal static partial class SelfHolder045
    {
        public static string Invoke(string format, object[] values) { return string.Format(format, values); }
    }
}
