// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder071
    {
        public static void Call(DevComponents.DotNetBar.ButtonX a0, System.Windows.Forms.AccessibleRole a1) { a0.AccessibleRole = a1; }
    }
}
