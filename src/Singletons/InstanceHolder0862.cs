// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0862
    {
        public static int GetIndex(System.Windows.Forms.DataGridViewColumn a0) { return a0.Index; }
    }
}
