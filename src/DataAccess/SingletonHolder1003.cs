namespace DataAccess
{
    // Helper call (designer): a new text box of the program's own kind.
    internal static class SingletonHolder1003
    {
        public static TelvoLio.Controls.TextBoxBase Create() => new TelvoLio.Controls.TextBoxBase();
    }
}
