// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder005
    {
        public static System.Windows.Forms.TableLayoutColumnStyleCollection Call(System.Windows.Forms.TableLayoutPanel a0) { return a0.ColumnStyles; }
    }
}
