// Helper call class: the progress indicator's spinning, set with its Visible and Enabled as the sales invoice window sets them.
namespace Singletons
{
    internal static partial class InstanceHolder0562
    {
        public static void Invoke(DevComponents.DotNetBar.Controls.CircularProgress a0, bool a1) { a0.IsRunning = a1; }
    }
}
