// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder0932
    {
        public static string GetText(DevComponents.DotNetBar.Controls.RichTextBoxEx a0) { return a0.Text; }
    }
}
