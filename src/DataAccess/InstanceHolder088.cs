namespace DataAccess
{
    // Helper call: holds a firearm drop-down's selection handling while its list is reloaded.
    internal static class InstanceHolder088
    {
        public static void Invoke(TelvoLio.AssemblyAcquire.ComboBoxFirearms box, bool halt) => box.HaltSelection = halt;
    }
}
