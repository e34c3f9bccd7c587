using System.Drawing;
using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// Sets a control's size.
    /// </summary>
    internal static class StaticHolder105
    {
        public static void Invoke(Control control, Size size)
        {
            control.Size = size;
        }
    }
}
