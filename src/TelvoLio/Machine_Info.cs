using System;

namespace TelvoLio
{
    /// <summary>The identity of this machine (Global._machine_id).</summary>
    public static class Machine_Info
    {
        /// <summary>The machine's name, the id the machine settings are kept under.</summary>
        public static string GetMachineVersion()
        {
            return Environment.MachineName;
        }
    }
}
