using System.Drawing;

namespace DataAccess
{
    // Helper call: the colour that marks a licence check that passed.
    internal static class Singleton061
    {
        public static Color Call() => Color.PaleGreen;
        public static Color Invoke() => Color.PaleGreen;
    }
}
