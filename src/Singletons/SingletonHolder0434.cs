namespace Singletons
{
    /// <summary>
    /// Sizes a grid's columns to their contents after it was bound.
    /// </summary>
    internal static partial class SingletonHolder0434
    {
        public static void Invoke(System.Windows.Forms.DataGridView grid) { grid.AutoResizeColumns(); }
    }
}
