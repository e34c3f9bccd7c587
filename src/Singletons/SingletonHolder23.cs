// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder23
    {
        public static void Invoke(System.Data.DataRow a0, string a1, bool a2) { a0[a1] = a2; }
        public static void Invoke(System.Data.DataRow a0, string a1, int a2) { a0[a1] = a2; }
        public static void Invoke(System.Data.DataRow a0, string a1, string a2) { a0[a1] = a2; }
        public static void SetField(System.Data.DataRow a0, string a1, object a2) { a0[a1] = a2; }
        public static void SetField(System.Data.DataRow a0, string a1, string a2) { a0[a1] = a2; }
        public static void SetItem(System.Data.DataRow a0, string a1, string a2) { a0[a1] = a2; }
        public static void SetValue(System.Data.DataRow a0, string a1, string a2) { a0[a1] = a2; }
        public static void Invoke(System.Data.DataRow a0, string a1, double a2) { a0[a1] = a2; }
    }
}
