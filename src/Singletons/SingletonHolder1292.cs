// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder1292
    {
        public static System.Windows.Forms.DataGridViewRowCollection GetRows(DevComponents.DotNetBar.Controls.DataGridViewX a0) { return a0.Rows; }
        public static System.Windows.Forms.DataGridViewRowCollection Invoke(DevComponents.DotNetBar.Controls.DataGridViewX a0) { return a0.Rows; }
        public static System.Windows.Forms.DataGridViewRowCollection Rows(DevComponents.DotNetBar.Controls.DataGridViewX a0) { return a0.Rows; }
    }
}
