// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class Marker016
    {
        public static DevComponents.DotNetBar.PanelEx Invoke() { return new DevComponents.DotNetBar.PanelEx(); }
    }
}
