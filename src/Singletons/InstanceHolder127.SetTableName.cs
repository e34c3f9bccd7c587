// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder127
    {
        public static void Invoke(System.Data.DataTable a0, string a1) { a0.TableName = a1; }
        public static void Load(System.Data.DataTable a0, string a1) { a0.TableName = a1; }
        public static void Apply(System.Data.DataTable a0, string a1) { a0.TableName = a1; }
        public static void SetSort(System.Data.DataTable a0, string a1) { a0.TableName = a1; }
    }
}
