// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder105
    {
        public static System.DateTime Get() { return System.DateTime.Now; }
        public static System.DateTime GetNow() { return System.DateTime.Now; }
        public static System.DateTime Now() { return System.DateTime.Now; }
    }
}
