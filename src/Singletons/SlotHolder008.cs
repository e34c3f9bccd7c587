// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SlotHolder008
    {
        public static System.Text.StringBuilder Create() { return new System.Text.StringBuilder(); }
    }
}
