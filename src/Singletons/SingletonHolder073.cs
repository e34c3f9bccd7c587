// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder073
    {
        public static void UpdateCustomer(TelvoLio.DBConnect a0, string a1, string a2, string a3) { a0.InsertQBCustomerxRef(a1, a2, a3); }
        public static void Invoke(TelvoLio.DBConnect a0, string a1, string a2, string a3) { a0.InsertQBCustomerxRef(a1, a2, a3); }
        public static void SaveCustomerLink(TelvoLio.DBConnect a0, string a1, string a2, string a3) { a0.InsertQBCustomerxRef(a1, a2, a3); }
    }
}
