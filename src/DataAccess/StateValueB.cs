namespace DataAccess
{
    // Helper call: the text colour of a licence box whose acquisition date lies ahead.
    internal static class StateValueB
    {
        public static System.Drawing.Color Invoke() => System.Drawing.Color.DarkRed;
    }
}
