// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SelfTypedHolder117
    {
        public static void Call(System.Windows.Forms.TableLayoutColumnStyleCollection a0, System.Windows.Forms.ColumnStyle a1) { a0.Add(a1); }
    }
}
