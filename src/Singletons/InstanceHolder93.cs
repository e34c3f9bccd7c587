using System;

namespace Singletons
{
    /// <summary>
    /// The value of a slider. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder93
    {
        public static int Invoke(System.Windows.Forms.TrackBar slider) { return slider.Value; }
    }
}
