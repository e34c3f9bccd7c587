// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder0445
    {
        public static string Invoke(System.Exception a0) { return a0.Message; }
    }
}
