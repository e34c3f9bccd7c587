using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the Y coordinate of a mouse event.
    internal static class SingletonHolder0663
    {
        public static int Invoke(MouseEventArgs e) => e.Y;
    }
}
