using DevComponents.DotNetBar;

namespace Singletons
{
    /// <summary>
    /// Enables (non-zero) or disables a ribbon item.
    /// </summary>
    internal static class InstanceHolder0805
    {
        public static void Call(BaseItem item, int enabled)
        {
            item.Enabled = enabled != 0;
        }

        public static void CallOn(BaseItem item, int enabled)
        {
            item.Enabled = enabled != 0;
        }

        public static void Invoke(BaseItem item, int enabled)
        {
            item.Enabled = enabled != 0;
        }
    }
}
