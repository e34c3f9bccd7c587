using System.Drawing;

namespace DataAccess
{
    // Helper call: the normal background colour of an input box.
    internal static class InstanceHolder112
    {
        public static Color Invoke() => SystemColors.Window;
    }
}
