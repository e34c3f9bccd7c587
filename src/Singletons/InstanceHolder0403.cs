// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0403
    {
        public static double Invoke(string a0) { return System.Convert.ToDouble(a0); }
    }
}
