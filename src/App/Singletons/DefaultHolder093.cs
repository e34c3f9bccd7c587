using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: sets how a control's background image is laid out.
    internal static class DefaultHolder093
    {
        public static void Invoke(Control control, ImageLayout layout) => control.BackgroundImageLayout = layout;
    }
}
