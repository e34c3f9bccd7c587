// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class KeyCharReader
    {
        public static char GetKeyChar(System.Windows.Forms.KeyPressEventArgs a0) { return a0.KeyChar; }
    }
}
