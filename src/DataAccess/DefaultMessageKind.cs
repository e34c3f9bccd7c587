using System.IO;

namespace DataAccess
{
    // Helper call: the "item found" sound a scan plays (as ManInteractiveInventory plays it readably).
    internal static class DefaultMessageKind
    {
        public static Stream Invoke() => TelvoLio.Properties.Resources.ItemFound;
        public static Stream c8cd5423c65935eecadbc313423cb9d11() => TelvoLio.Properties.Resources.ItemFound;
    }
}
