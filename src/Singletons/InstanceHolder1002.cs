// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1002
    {
        public static void Set(System.Windows.Forms.Cursor a0) { System.Windows.Forms.Cursor.Current = a0; }
        public static void Apply(System.Windows.Forms.Cursor a0) { System.Windows.Forms.Cursor.Current = a0; }
        public static void Invoke(System.Windows.Forms.Cursor a0) { System.Windows.Forms.Cursor.Current = a0; }
    }
}
