namespace Singletons
{
    // Helper call: the row a grid hit test found.
    internal static partial class SingletonHolder0452
    {
        public static int Invoke(System.Windows.Forms.DataGridView.HitTestInfo hit) => hit.RowIndex;
    }
}
