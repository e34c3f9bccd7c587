// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0172
    {
        public static string Format(ref int a0) { return System.Convert.ToString(a0); }
        public static string Invoke(ref int a0) { return System.Convert.ToString(a0); }
        public static string ToText(ref int a0) { return System.Convert.ToString(a0); }
    }
}
