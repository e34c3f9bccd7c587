namespace DataAccess
{
    // Helper call: the postal code a city or state drop-down is filtered by (ComboBoxBase.FilterString);
    // Singleton011 then reloads the list.
    internal static class SharedHolder01
    {
        public static void Invoke(TelvoLio.Controls.ComboBoxBase box, string filter) => box.FilterString = filter;
    }
}
