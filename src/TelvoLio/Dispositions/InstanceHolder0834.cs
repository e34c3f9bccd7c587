using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: the window a control stands in.
    internal static partial class InstanceHolder0834
    {
        public static Form Call(Control control) => control.FindForm();
    }
}
