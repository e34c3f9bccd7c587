namespace Singletons
{
    // Helper call: whether the licence box found the licence valid.
    internal static partial class InstanceHolder144
    {
        public static bool Invoke(TelvoLio.Controls.FFLEventArgs e) => e.IsValid;
    }
}
