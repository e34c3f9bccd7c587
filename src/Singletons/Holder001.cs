// Helper call class.
namespace Singletons
{
    internal static partial class Holder001
    {
        public static System.Windows.Forms.TableLayoutPanel Invoke() { return new System.Windows.Forms.TableLayoutPanel(); }
    }
}
