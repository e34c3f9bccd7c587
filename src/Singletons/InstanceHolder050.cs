// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder050
    {
        public static System.Windows.Forms.DataGridViewColumn GetItem(System.Windows.Forms.DataGridViewColumnCollection a0, string a1) { return a0[a1]; }
    }
}
