// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder0775
    {
        public static void Invoke(System.Drawing.StringFormat a0, System.Drawing.StringTrimming a1) { a0.Trimming = a1; }
    }
}
