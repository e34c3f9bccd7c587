// Helper call class.
namespace Singletons
{
    internal static partial class Marker016
    {
        public static DevComponents.DotNetBar.PanelEx Invoke() { return new DevComponents.DotNetBar.PanelEx(); }
    }
}
