// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder89
    {
        public static void SetHandled(System.Windows.Forms.KeyPressEventArgs a0, bool a1) { a0.Handled = a1; }
    }
}
