namespace DataAccess
{
    // Helper call: reloads a firearm drop-down's list.
    internal static class Singleton001
    {
        public static void Invoke(TelvoLio.AssemblyAcquire.ComboBoxFirearms box) => box.FillCombo();
    }
}
