// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder0694
    {
        public static System.DateTime Call(object a0) { return System.Convert.ToDateTime(a0); }
    }
}
