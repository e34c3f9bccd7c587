// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder038
    {
        public static System.Windows.Forms.Control GetControl(System.Windows.Forms.DataGridViewEditingControlShowingEventArgs a0) { return a0.Control; }
    }
}
