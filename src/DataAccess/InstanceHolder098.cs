using System.Drawing;

namespace DataAccess
{
    // Helper call (designer): the back colour of selected grid cells.
    internal static class InstanceHolder098
    {
        public static Color Get() => SystemColors.Highlight;
    }
}
