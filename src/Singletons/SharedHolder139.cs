// Helper call class.
namespace Singletons
{
    internal static partial class SharedHolder139
    {
        public static string Call(ref System.DateTime a0) { return a0.ToShortDateString(); }
    }
}
