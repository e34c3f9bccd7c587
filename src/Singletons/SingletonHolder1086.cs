// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder1086
    {
        public static string Invoke(object a0) { return System.Convert.ToString(a0); }
    }
}
