namespace DataAccess
{
    // Helper call: holds a drop-down's selection handling while its list or index is set.
    internal static class SingletonHolder65
    {
        public static void Invoke(TelvoLio.Controls.ComboBoxBase box, bool halt) => box.HaltSelection = halt;
    }
}
