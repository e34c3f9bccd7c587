using System.Drawing;

namespace DataAccess
{
    // Helper call (designer): the grid's background colour.
    internal static class SingletonHolder1352
    {
        public static Color Get() => Color.White;
    }
}
