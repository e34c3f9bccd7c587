// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder1252
    {
        public static void Bind(DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn a0, System.Data.DataTable a1) { a0.DataSource = a1; }
        public static void SetDataSource(DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn a0, System.Data.DataTable a1) { a0.DataSource = a1; }
    }
}
