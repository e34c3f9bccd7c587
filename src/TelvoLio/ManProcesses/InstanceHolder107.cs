using TelvoLio.ATF;

namespace TelvoLio.ManProcesses
{
    // Helper call: a new licence-number dialog, which the process grid shows when an FFL number does not check out.
    internal static class InstanceHolder107
    {
        public static FFLNumberDialog Call() => new FFLNumberDialog();
    }
}
