// Helper call class.
namespace Singletons
{
    internal static partial class KeyCharReader
    {
        public static char GetKeyChar(System.Windows.Forms.KeyPressEventArgs a0) { return a0.KeyChar; }
    }
}
