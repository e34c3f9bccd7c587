using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: a picture box's image.
    internal static class DualHolder027
    {
        public static Image Invoke(PictureBox pictureBox) => pictureBox.Image;
    }
}
