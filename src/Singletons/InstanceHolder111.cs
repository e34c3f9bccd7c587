// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder111
    {
        public static int GetLength(string a0) { return a0.Length; }
        public static int ToInt(string a0) { return a0.Length; }
    }
}
