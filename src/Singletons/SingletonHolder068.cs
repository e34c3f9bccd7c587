// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder068
    {
        public static object GetCellValue(System.Windows.Forms.DataGridViewCell a0) { return a0.Value; }
        public static object Invoke(System.Windows.Forms.DataGridViewCell a0) { return a0.Value; }
        public static object Value(System.Windows.Forms.DataGridViewCell a0) { return a0.Value; }
    }
}
