using System.IO;

namespace DataAccess
{
    // Helper call: the "item found" sound a scan plays (as ManInteractiveInventory plays it readably).
    internal static class DefaultMessageKind
    {
        public static Stream Invoke() => TelvoLio.Properties.Resources.ItemFound;
    }
}
