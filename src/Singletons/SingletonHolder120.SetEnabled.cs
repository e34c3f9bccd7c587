// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder120
    {
        public static void SetEnabled(DevComponents.DotNetBar.Controls.DataGridViewX a0, bool a1) { a0.Enabled = a1; }
    }
}
