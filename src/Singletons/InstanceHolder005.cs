// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder005
    {
        public static System.Windows.Forms.TableLayoutColumnStyleCollection Call(System.Windows.Forms.TableLayoutPanel a0) { return a0.ColumnStyles; }
    }
}
