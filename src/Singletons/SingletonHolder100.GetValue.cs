// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder100
    {
        public static object GetValue(System.Data.DataRow a0, string a1) { return a0[a1]; }
    }
}
