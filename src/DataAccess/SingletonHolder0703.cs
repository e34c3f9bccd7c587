namespace DataAccess
{
    // Helper call: the mouse button of a mouse event.
    internal static class SingletonHolder0703
    {
        public static System.Windows.Forms.MouseButtons Invoke(System.Windows.Forms.MouseEventArgs e) => e.Button;
    }
}
