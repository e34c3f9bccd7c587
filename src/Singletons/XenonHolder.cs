namespace Singletons
{
    /// <summary>
    /// Whether the first date is before the second.
    /// </summary>
    internal static partial class XenonHolder
    {
        public static bool Call(System.DateTime first, System.DateTime second) { return first < second; }
    }
}
