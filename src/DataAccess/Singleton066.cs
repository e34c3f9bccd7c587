namespace DataAccess
{
    // Helper call: the selected index of a drop-down.
    internal static class Singleton066
    {
        public static int Invoke(System.Windows.Forms.ComboBox box) => box.SelectedIndex;
    }
}
