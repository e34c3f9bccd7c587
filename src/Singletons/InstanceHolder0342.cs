// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0342
    {
        public static void WrapText(DevComponents.DotNetBar.Controls.RichTextBoxEx a0) { a0.Undo(); }
    }
}
