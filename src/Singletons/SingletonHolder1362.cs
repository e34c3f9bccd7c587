namespace Singletons
{
    // Helper call: the X position of a mouse event.
    internal static partial class SingletonHolder1362
    {
        public static int Invoke(System.Windows.Forms.MouseEventArgs e) => e.X;
    }
}
