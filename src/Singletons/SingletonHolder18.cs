// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder18
    {
        public static DevComponents.DotNetBar.LabelX Invoke() { return new DevComponents.DotNetBar.LabelX(); }
    }
}
