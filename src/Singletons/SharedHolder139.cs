// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SharedHolder139
    {
        public static string Call(ref System.DateTime a0) { return a0.ToShortDateString(); }
    }
}
