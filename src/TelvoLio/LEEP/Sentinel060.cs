using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: releases the dialog (Dispose in the readable windows' finally blocks).
    internal static class Sentinel060
    {
        public static void Invoke(IDisposable dialog) => dialog.Dispose();
    }
}
