namespace DataAccess
{
    // Helper call: the text colour of a licence box whose acquisition is dated today.
    internal static class StateValueC
    {
        public static System.Drawing.Color Invoke() => System.Drawing.Color.DarkGreen;
    }
}
