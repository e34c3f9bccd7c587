// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder1337
    {
        public static bool Call(object a0) { return System.Convert.ToBoolean(a0); }
    }
}
