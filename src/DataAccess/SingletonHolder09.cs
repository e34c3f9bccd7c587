namespace DataAccess
{
    // Helper call: records the machine id the window was opened with (Global._machine_id).
    internal static class SingletonHolder09
    {
        public static void Call(string machineId) => TelvoLio.Global._machine_id = machineId;
        public static void Invoke(string machineId) => TelvoLio.Global._machine_id = machineId;
    }
}
