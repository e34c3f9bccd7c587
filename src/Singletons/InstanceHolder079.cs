// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder079
    {
        public static void LimitLines(DevComponents.DotNetBar.Controls.RichTextBoxEx a0) { a0.ClearUndo(); }
    }
}
