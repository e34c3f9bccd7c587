// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder61
    {
        public static System.Data.DataTable Copy(System.Data.DataTable a0) { return a0.Copy(); }
    }
}
