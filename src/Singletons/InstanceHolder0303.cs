// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class InstanceHolder0303
    {
        public static void Call(DevComponents.DotNetBar.Controls.InputButtonSettings a0, string a1) { a0.Tooltip = a1; }
    }
}
