// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder120
    {
        public static void SetEnabled(DevComponents.DotNetBar.Controls.DataGridViewX a0, bool a1) { a0.Enabled = a1; }
    }
}
