// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder115
    {
        public static System.Windows.Forms.Cursor Get() { return System.Windows.Forms.Cursors.WaitCursor; }
        public static System.Windows.Forms.Cursor Current() { return System.Windows.Forms.Cursors.WaitCursor; }
        public static System.Windows.Forms.Cursor Invoke() { return System.Windows.Forms.Cursors.WaitCursor; }
    }
}
