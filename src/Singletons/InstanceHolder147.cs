// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder147
    {
        public static System.Windows.Forms.Control[] Find(System.Windows.Forms.Control.ControlCollection a0, string a1, bool a2) { return a0.Find(a1, a2); }
    }
}
