using System.IO;

namespace DataAccess
{
    // Helper call: the "item not found" sound a scan plays.
    internal static class ErrorMessageKind
    {
        public static Stream Invoke() => TelvoLio.Properties.Resources.ItemNotFound;
    }
}
