// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder42
    {
        public static int GetCount(System.Windows.Forms.DataGridViewRowCollection a0) { return a0.Count; }
        public static int Invoke(System.Windows.Forms.DataGridViewRowCollection a0) { return a0.Count; }
    }
}
