// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder0403
    {
        public static double Invoke(string a0) { return System.Convert.ToDouble(a0); }
    }
}
