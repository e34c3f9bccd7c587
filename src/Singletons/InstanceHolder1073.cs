// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1073
    {
        public static void CenterToParent(TelvoLio.QBCustomer.AddQBCustomer a0, System.Drawing.Size a1) { a0.Size = a1; }
        public static void Invoke(TelvoLio.QBCustomer.AddQBInvCustomer a0, System.Drawing.Size a1) { a0.Size = a1; }
        public static void Invoke(TelvoLio.QBItem.AddQBItem a0, System.Drawing.Size a1) { a0.Size = a1; }
        public static void SetSize(TelvoLio.QBItem.AddQBItem a0, System.Drawing.Size a1) { a0.Size = a1; }
        public static void SetSize(TelvoLio.QBVendor.AddQBVendor a0, System.Drawing.Size a1) { a0.Size = a1; }
    }
}
