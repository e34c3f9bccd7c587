// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder29
    {
        public static void Attach(System.Windows.Forms.DataGridViewTextBoxEditingControl a0, System.Windows.Forms.KeyPressEventHandler a1) { a0.KeyPress += a1; }
    }
}
