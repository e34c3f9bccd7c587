using System;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.NFA
{
    // Helper call: sets a progress bar's colour.
    internal static class ProgressColorSetter
    {
        public static void Invoke(ProgressBarX bar, eProgressBarItemColor color) => bar.ColorTable = color;
    }
}
