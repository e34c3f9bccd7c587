using TelvoLio.Controls;

namespace TelvoLio.Dispositions
{
    // Helper call: whether the licence box found the licence valid.
    internal static partial class InstanceHolder0712
    {
        public static bool Invoke(FFLEventArgs e) => e._IsValid;
    }
}
