// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1222
    {
        public static System.Windows.Forms.DialogResult Show(string a0) { return System.Windows.Forms.MessageBox.Show(a0); }
    }
}
