// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0932
    {
        public static string GetText(DevComponents.DotNetBar.Controls.RichTextBoxEx a0) { return a0.Text; }
    }
}
