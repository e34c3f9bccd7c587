// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder026
    {
        public static System.Data.DataColumn GetItem(System.Data.DataColumnCollection a0, int a1) { return a0[a1]; }
        public static System.Data.DataColumn Invoke(System.Data.DataColumnCollection a0, int a1) { return a0[a1]; }
        public static System.Data.DataRow At(System.Data.DataRowCollection a0, int a1) { return a0[a1]; }
        public static System.Data.DataRow GetAt(System.Data.DataRowCollection a0, int a1) { return a0[a1]; }
        public static System.Data.DataRow GetItem(System.Data.DataRowCollection a0, int a1) { return a0[a1]; }
        public static System.Data.DataRow GetRow(System.Data.DataRowCollection a0, int a1) { return a0[a1]; }
        public static System.Data.DataRow Row(System.Data.DataRowCollection a0, int a1) { return a0[a1]; }
        public static System.Data.DataRow Invoke(System.Data.DataRowCollection a0, int a1) { return a0[a1]; }
    }
}
