// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder0252
    {
        public static System.DateTime Parse(string a0) { return System.DateTime.Parse(a0); }
    }
}
