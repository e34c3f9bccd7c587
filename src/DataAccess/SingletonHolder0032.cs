namespace DataAccess
{
    // Helper call: makes a text box read-only or editable.
    internal static class SingletonHolder0032
    {
        public static void Invoke(System.Windows.Forms.TextBoxBase box, bool readOnly) => box.ReadOnly = readOnly;
    }
}
