namespace Singletons
{
    // Helper call: selects or deselects a grid row.
    internal static partial class SingletonHolder018
    {
        public static void Invoke(System.Windows.Forms.DataGridViewRow row, bool selected) => row.Selected = selected;
    }
}
