namespace Singletons
{
    // Helper call: what a grid hit test found.
    internal static partial class SelfInstanceHolder027
    {
        public static System.Windows.Forms.DataGridViewHitTestType Invoke(System.Windows.Forms.DataGridView.HitTestInfo hit) => hit.Type;
    }
}
