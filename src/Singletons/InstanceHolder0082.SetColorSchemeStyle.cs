// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class InstanceHolder0082
    {
        public static void Call(DevComponents.DotNetBar.PanelEx a0, DevComponents.DotNetBar.eDotNetBarStyle a1) { a0.ColorSchemeStyle = a1; }
    }
}
