// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder89
    {
        public static void SetHandled(System.Windows.Forms.KeyPressEventArgs a0, bool a1) { a0.Handled = a1; }
    }
}
