// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1273
    {
        public static void Apply(System.Windows.Forms.DataGridViewColumn a0, System.Windows.Forms.DataGridViewCellStyle a1) { a0.DefaultCellStyle = a1; }
    }
}
