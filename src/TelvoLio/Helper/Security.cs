namespace TelvoLio.Helper
{
    /// <summary>
    /// This workstation's identity as DBConnect's ONLINE_USERS heartbeat rows key it (Helper.Security.GetMachineID):
    /// the machine id of the session (Global._machine_id).
    /// </summary>
    public static class Security
    {
        public static string GetMachineID()
        {
            return Global._machine_id;
        }
    }
}
