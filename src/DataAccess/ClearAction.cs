using System.Drawing;

namespace DataAccess
{
    // Helper call: the colour that marks a row whose code clashes with a stored one.
    internal static class ClearAction
    {
        public static Color Execute() => Color.Red;
    }
}
