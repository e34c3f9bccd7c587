namespace DataAccess
{
    // Helper call: the index of a drop-down's entry that matches a text exactly (-1 when none does).
    internal static class Singleton116
    {
        public static int Call(System.Windows.Forms.ComboBox box, string text) => box.FindStringExact(text);
        public static int Invoke(System.Windows.Forms.ComboBox box, string text) => box.FindStringExact(text);
    }
}
