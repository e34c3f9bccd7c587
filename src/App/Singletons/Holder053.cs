using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: sets a control's background image.
    internal static class Holder053
    {
        public static void Invoke(Image image, Control control) => control.BackgroundImage = image;
    }
}
