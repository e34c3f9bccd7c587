// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder125
    {
        public static void Invoke(TelvoLio.DBConnect a0, string a1, System.Data.DataRow a2) { a0.upSertQBShipTo(a2); }
    }
}
