using System;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.NFA
{
    // Helper call: a progress bar's value.
    internal static class Marker096
    {
        public static int Invoke(ProgressBarX bar) => bar.Value;
    }
}
