// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1393
    {
        public static void Apply(DevComponents.DotNetBar.Controls.ComboBoxEx a0, bool a1) { a0.Enabled = a1; }
        public static void Invoke(DevComponents.DotNetBar.ButtonX a0, bool a1) { a0.Enabled = a1; }
        public static void Set(DevComponents.DotNetBar.Controls.ComboBoxEx a0, bool a1) { a0.Enabled = a1; }
        public static void SetFlag(DevComponents.DotNetBar.ButtonX a0, bool a1) { a0.Enabled = a1; }
        public static void Invoke(DevComponents.DotNetBar.Controls.CircularProgress a0, bool a1) { a0.Enabled = a1; }
    }
}
