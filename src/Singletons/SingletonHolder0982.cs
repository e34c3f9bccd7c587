namespace Singletons
{
    // Helper call: clears a grid's selection.
    internal static partial class SingletonHolder0982
    {
        public static void Invoke(System.Windows.Forms.DataGridView grid) => grid.ClearSelection();
    }
}
