namespace Singletons
{
    /// <summary>
    /// Whether this installation has manufacturing (Global._Manufacturing): the manufacturing database's backup, tab and label queries hang on it.
    /// </summary>
    internal static partial class InstanceHolder10710
    {
        public static bool HasRole() { return TelvoLio.Global._Manufacturing; }
    }
}
