// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SingletonHolder125
    {
        public static DevComponents.DotNetBar.ItemStyle Call(DevComponents.DotNetBar.PanelEx a0) { return a0.Style; }
    }
}
