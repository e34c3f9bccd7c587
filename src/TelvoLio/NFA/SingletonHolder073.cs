using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.NFA
{
    // Helper call: sets the image list of an image cell editor.
    internal static class SingletonHolder073
    {
        public static void Invoke(GridImageEditControl control, ImageList imageList) => control.ImageList = imageList;
    }
}
