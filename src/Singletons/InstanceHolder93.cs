using System;

namespace Singletons
{
    /// <summary>
    /// The value of a slider.
    /// </summary>
    internal static partial class InstanceHolder93
    {
        public static int Invoke(System.Windows.Forms.TrackBar slider) { return slider.Value; }
    }
}
