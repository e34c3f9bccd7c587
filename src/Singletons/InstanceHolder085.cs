// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder085
    {
        public static System.Windows.Forms.Control.ControlCollection GetControls(DevComponents.DotNetBar.Controls.GroupPanel a0) { return a0.Controls; }
    }
}
