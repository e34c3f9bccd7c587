using DevComponents.Editors.DateTimeAdv;

namespace TelvoLio.Dispositions
{
    // Helper call: enables or disables a date box.
    internal static partial class CobaltWaypoint
    {
        public static void Invoke(DateTimeInput input, bool enabled) => input.Enabled = enabled;
    }
}
