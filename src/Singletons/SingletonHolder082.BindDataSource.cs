// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder082
    {
        public static void Bind(DevComponents.DotNetBar.Controls.ComboBoxEx a0, System.Data.DataTable a1) { a0.DataSource = a1; }
    }
}
