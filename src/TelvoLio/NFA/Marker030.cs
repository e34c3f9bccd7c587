using System;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.NFA
{
    // Helper call: shows or hides a progress bar's text.
    internal static class Marker030
    {
        public static void Invoke(ProgressBarX bar, bool visible) => bar.TextVisible = visible;
    }
}
