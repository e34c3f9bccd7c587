// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder130
    {
        public static void Invoke(TelvoLio.DBConnect a0, int a1, string a2, string a3) { a0.InsertQBVendorxRef(a1, a2, a3); }
    }
}
