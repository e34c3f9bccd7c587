using System;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.NFA
{
    // Helper call: sets the size mode of an image cell editor.
    internal static class SingletonHolder014
    {
        public static void Invoke(GridImageEditControl control, ImageSizeMode mode) => control.ImageSizeMode = mode;
    }
}
