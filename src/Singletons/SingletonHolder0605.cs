using DevComponents.DotNetBar;

namespace Singletons
{
    /// <summary>
    /// Shows or hides a ribbon item.
    /// </summary>
    internal static class SingletonHolder0605
    {
        public static void SetVisible(BaseItem item, bool visible)
        {
            item.Visible = visible;
        }
    }
}
