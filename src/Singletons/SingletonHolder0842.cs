namespace Singletons
{
    // Helper call: the button of a mouse event.
    internal static partial class SingletonHolder0842
    {
        public static System.Windows.Forms.MouseButtons Invoke(System.Windows.Forms.MouseEventArgs e) => e.Button;
    }
}
