namespace DataAccess
{
    // Helper call: records whether the program is connected (Global._Connected).
    internal static class InstanceHolder075
    {
        public static void Invoke(bool connected) => TelvoLio.Global._Connected = connected;
    }
}
