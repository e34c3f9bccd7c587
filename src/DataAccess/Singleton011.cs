namespace DataAccess
{
    // Helper call: reloads a drop-down's list.
    internal static class Singleton011
    {
        public static void Invoke(TelvoLio.Controls.ComboBoxBase box) => box.SetComboData();
    }
}
