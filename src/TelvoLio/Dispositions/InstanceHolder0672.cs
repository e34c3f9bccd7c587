using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: sets the extended window style of a window's creation parameters.
    internal static partial class InstanceHolder0672
    {
        public static void Invoke(CreateParams parameters, int exStyle) => parameters.ExStyle = exStyle;
    }
}
