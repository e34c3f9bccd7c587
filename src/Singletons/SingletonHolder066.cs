// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder066
    {
        public static System.Drawing.StringFormat Call() { return new System.Drawing.StringFormat(); }
    }
}
