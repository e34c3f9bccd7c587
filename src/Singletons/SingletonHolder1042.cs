// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder1042
    {
        public static void Update(TelvoLio.DBConnect a0, string a1, string a2, string a3) { a0.InsertQBItemxRef(a1, a2, a3); }
        public static void Invoke(TelvoLio.DBConnect a0, string a1, string a2, string a3) { a0.InsertQBItemxRef(a1, a2, a3); }
        public static void SaveMapping(TelvoLio.DBConnect a0, string a1, string a2, string a3) { a0.InsertQBItemxRef(a1, a2, a3); }
    }
}
