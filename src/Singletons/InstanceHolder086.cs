// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder086
    {
        public static System.Windows.Forms.TableLayoutRowStyleCollection Call(System.Windows.Forms.TableLayoutPanel a0) { return a0.RowStyles; }
    }
}
