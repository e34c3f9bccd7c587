using System.Drawing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: sets the background colour of an input box (marks or restores its state).
    internal static class SingletonHolder0253
    {
        public static void Execute(Control control, Color color) => control.BackColor = color;
        public static void Invoke(Control control, Color color) => control.BackColor = color;
    }
}
