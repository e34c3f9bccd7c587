using System.Drawing;

namespace DataAccess
{
    // Helper call: sets a string format's horizontal alignment.
    internal static class StringAlignmentSetter
    {
        public static void Invoke(StringFormat format, StringAlignment alignment) => format.Alignment = alignment;
    }
}
