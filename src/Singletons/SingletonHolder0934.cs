// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class SingletonHolder0934
    {
        public static void Call(DevComponents.DotNetBar.Controls.TextBoxX a0, System.Drawing.Color a1) { a0.BackColor = a1; }
    }
}
