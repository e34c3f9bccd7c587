namespace DataAccess
{
    // Helper call: whether a check box is ticked.
    internal static class SingletonHolder0852
    {
        public static bool Invoke(System.Windows.Forms.CheckBox box) => box.Checked;
    }
}
