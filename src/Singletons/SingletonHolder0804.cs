// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SingletonHolder0804
    {
        public static void Call(DevComponents.DotNetBar.Controls.TextBoxX a0, bool a1) { a0.ReadOnly = a1; }
    }
}
