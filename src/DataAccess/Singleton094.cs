using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the X coordinate of a mouse event.
    internal static class Singleton094
    {
        public static int Invoke(MouseEventArgs e) => e.X;
    }
}
