// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder087
    {
        public static void Create(string a0) { System.Windows.Forms.MessageBox.Show(a0); }
        public static void Invoke(string a0) { System.Windows.Forms.MessageBox.Show(a0); }
    }
}
