// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class InstanceHolder0303
    {
        public static void Call(DevComponents.DotNetBar.Controls.InputButtonSettings a0, string a1) { a0.Tooltip = a1; }
    }
}
