// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SingletonHolder0845
    {
        public static void Call(DevComponents.DotNetBar.ItemStyle a0, System.Drawing.StringAlignment a1) { a0.Alignment = a1; }
    }
}
