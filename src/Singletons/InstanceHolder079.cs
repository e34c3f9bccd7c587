// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder079
    {
        public static void LimitLines(DevComponents.DotNetBar.Controls.RichTextBoxEx a0) { a0.ClearUndo(); }
    }
}
