using DevComponents.DotNetBar;

namespace Singletons
{
    /// <summary>
    /// Repaints a ribbon item.
    /// </summary>
    internal static class SingletonHolder1043
    {
        public static void Invoke(BaseItem item)
        {
            item.Refresh();
        }
    }
}
