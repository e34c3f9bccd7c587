namespace TelvoLio.Dispositions
{
    // Helper call: the bounds of a screen.
    internal static partial class ResourceToken17
    {
        public static System.Drawing.Rectangle Invoke(System.Windows.Forms.Screen screen) => screen.Bounds;
    }
}
