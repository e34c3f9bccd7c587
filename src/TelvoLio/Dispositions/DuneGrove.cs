namespace TelvoLio.Dispositions
{
    // Helper call: the primary screen.
    internal static partial class DuneGrove
    {
        public static System.Windows.Forms.Screen Get() => System.Windows.Forms.Screen.PrimaryScreen;
    }
}
