using DevComponents.DotNetBar;

namespace Singletons
{
    /// <summary>
    /// Whether a ribbon item is shown.
    /// </summary>
    internal static class InstanceHolder714
    {
        public static bool Invoke(BaseItem item)
        {
            return item.Visible;
        }
    }
}
