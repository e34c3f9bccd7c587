using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: the control of a window handle.
    internal static class SingletonHolder0032
    {
        public static Control Call(IntPtr handle) => Control.FromHandle(handle);
    }
}
