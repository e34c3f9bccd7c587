using System.Drawing;

namespace DataAccess
{
    // Helper call: sets a string format's vertical (line) alignment.
    internal static class Singleton086
    {
        public static void Invoke(StringFormat format, StringAlignment alignment) => format.LineAlignment = alignment;
    }
}
