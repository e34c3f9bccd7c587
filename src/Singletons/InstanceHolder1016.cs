using DevComponents.DotNetBar;

namespace Singletons
{
    /// <summary>
    /// Repaints the ribbon.
    /// </summary>
    internal static class InstanceHolder1016
    {
        public static void Invoke(RibbonControl ribbon)
        {
            ribbon.Refresh();
        }
    }
}
