using System.IO;

namespace DataAccess
{
    // Helper call: the "item not found" sound a scan plays.
    internal static class ErrorMessageKind
    {
        public static Stream Invoke() => TelvoLio.Properties.Resources.ItemNotFound;
        public static Stream c8cd5423c65935eecadbc313423cb9d11() => TelvoLio.Properties.Resources.ItemNotFound;
    }
}
