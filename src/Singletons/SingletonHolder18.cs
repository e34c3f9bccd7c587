// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder18
    {
        public static DevComponents.DotNetBar.LabelX Invoke() { return new DevComponents.DotNetBar.LabelX(); }
    }
}
