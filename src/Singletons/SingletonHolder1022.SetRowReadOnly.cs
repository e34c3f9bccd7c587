// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder1022
    {
        public static void Invoke(System.Windows.Forms.DataGridViewRow a0, bool a1) { a0.ReadOnly = a1; }
        public static void SetFlag(System.Windows.Forms.DataGridViewRow a0, bool a1) { a0.ReadOnly = a1; }
    }
}
