using TelvoLio;

namespace Singletons
{
    /// <summary>
    /// This workstation's machine id (Global._machine_id): handed to the windows' string MachineID
    /// parameter (ManEditFirearm, ReferenceReport, DataDump, ManufactureDispose) and to the
    /// per-machine settings.
    /// </summary>
    internal static partial class LeaHolder
    {
        public static string Invoke()
        {
            return Global._machine_id;
        }

        public static string Get()
        {
            return Global._machine_id;
        }

        public static string Run()
        {
            return Global._machine_id;
        }
        public static string Call() { return TelvoLio.Global._machine_id; }
    }
}
