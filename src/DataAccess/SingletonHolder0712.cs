using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: starts or stops a progress wheel.
    internal static class SingletonHolder0712
    {
        public static void Invoke(DevComponents.DotNetBar.Controls.CircularProgress progress, bool running) => progress.IsRunning = running;
    }
}
