namespace TelvoLio.Dispositions
{
    // Helper call: the machine id of the session (Global._machine_id).
    internal static partial class BirchTunnel
    {
        public static string InvokeStatic() => Global._machine_id;
    }
}
