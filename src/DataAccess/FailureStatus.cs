using System.Drawing;

namespace DataAccess
{
    // Helper call: the colour that marks a licence check that failed.
    internal static class FailureStatus
    {
        public static Color Call() => Color.LightCoral;
    }
}
