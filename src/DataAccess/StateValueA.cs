namespace DataAccess
{
    // Helper call: the back colour that marks a licence box whose acquisition date lies ahead.
    internal static class StateValueA
    {
        public static System.Drawing.Color Invoke() => System.Drawing.Color.LightPink;
    }
}
