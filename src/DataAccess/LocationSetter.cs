using System.Drawing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: moves a window to a screen position.
    internal static class LocationSetter
    {
        public static void Invoke(Form form, Point location) => form.Location = location;
    }
}
