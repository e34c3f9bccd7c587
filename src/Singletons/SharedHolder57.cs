namespace Singletons
{
    // Helper call: the Y position of a mouse event.
    internal static partial class SharedHolder57
    {
        public static int Invoke(System.Windows.Forms.MouseEventArgs e) => e.Y;
    }
}
