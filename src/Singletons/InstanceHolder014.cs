// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder014
    {
        public static void SetValue(System.Windows.Forms.DataGridViewCell a0, object a1) { a0.Value = a1; }
        public static void SetValue(System.Windows.Forms.DataGridViewCell a0, string a1) { a0.Value = a1; }
    }
}
