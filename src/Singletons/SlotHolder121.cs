// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder121
    {
        public static void Detach(System.Windows.Forms.DataGridViewTextBoxEditingControl a0, System.Windows.Forms.KeyPressEventHandler a1) { a0.KeyPress -= a1; }
    }
}
