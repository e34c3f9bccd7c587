// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0892
    {
        public static void Detach(System.Windows.Forms.DataGridViewTextBoxEditingControl a0, System.Windows.Forms.KeyEventHandler a1) { a0.KeyDown -= a1; }
    }
}
