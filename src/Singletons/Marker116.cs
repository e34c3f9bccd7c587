// Helper call class.
namespace Singletons
{
    internal static partial class Marker116
    {
        public static System.Drawing.Graphics Invoke(System.Drawing.Printing.PrintPageEventArgs a0) { return a0.Graphics; }
    }
}
