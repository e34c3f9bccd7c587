using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: starts or stops a progress wheel.
    internal static class InstanceHolder006
    {
        public static void Invoke(DevComponents.DotNetBar.Controls.CircularProgress progress, bool running) => progress.IsRunning = running;
    }
}
