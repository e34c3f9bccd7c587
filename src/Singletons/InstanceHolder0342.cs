// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder0342
    {
        public static void WrapText(DevComponents.DotNetBar.Controls.RichTextBoxEx a0) { a0.Undo(); }
    }
}
