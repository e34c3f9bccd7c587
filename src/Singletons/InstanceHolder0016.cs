using DevComponents.DotNetBar;

namespace Singletons
{
    /// <summary>
    /// Enables or disables a ribbon item. Partial: callers with other argument types add their forms in another part.
    /// </summary>
    internal static partial class InstanceHolder0016
    {
        public static void Invoke(BaseItem item, bool enabled)
        {
            item.Enabled = enabled;
        }
    }
}
