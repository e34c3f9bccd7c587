namespace DataAccess
{
    // Helper call: redraws a panel.
    internal static class SingletonHolderC
    {
        public static void Invoke(System.Windows.Forms.Control control) => control.Refresh();
    }
}
