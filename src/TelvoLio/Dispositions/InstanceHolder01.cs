using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: the extended window style of a window's creation parameters.
    internal static partial class InstanceHolder01
    {
        public static int Invoke(CreateParams parameters) => parameters.ExStyle;
    }
}
