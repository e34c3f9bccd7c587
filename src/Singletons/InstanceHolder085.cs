// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder085
    {
        public static System.Windows.Forms.Control.ControlCollection GetControls(DevComponents.DotNetBar.Controls.GroupPanel a0) { return a0.Controls; }
    }
}
