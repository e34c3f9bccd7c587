// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class InstanceHolder05
    {
        public static DevComponents.DotNetBar.ColorEx Call(DevComponents.DotNetBar.ItemStyle a0) { return a0.BackColor1; }
    }
}
