// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder1222
    {
        public static System.Windows.Forms.DialogResult Show(string a0) { return System.Windows.Forms.MessageBox.Show(a0); }
    }
}
