namespace TelvoLio.Dispositions
{
    // Helper call: the width of a rectangle (the screen's width the large layout is chosen by).
    internal static partial class Sentinel065
    {
        public static int Get(ref System.Drawing.Rectangle bounds) => bounds.Width;
    }
}
