// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class Holder001
    {
        public static System.Windows.Forms.TableLayoutPanel Invoke() { return new System.Windows.Forms.TableLayoutPanel(); }
    }
}
