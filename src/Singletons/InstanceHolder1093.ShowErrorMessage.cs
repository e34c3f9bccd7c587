// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1093
    {
        public static void Invoke(System.Exception a0) { System.Windows.Forms.MessageBox.Show(a0.Message); }
    }
}
