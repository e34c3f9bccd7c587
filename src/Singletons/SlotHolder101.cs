// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder101
    {
        public static string[] Invoke(string a0, char[] a1) { return a0.Split(a1); }
        public static string[] Split(string a0, char[] a1) { return a0.Split(a1); }
    }
}
