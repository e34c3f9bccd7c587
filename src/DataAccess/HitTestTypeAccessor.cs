using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the kind of grid part a hit test found.
    internal static class HitTestTypeAccessor
    {
        public static DataGridViewHitTestType Invoke(DataGridView.HitTestInfo hit) => hit.Type;
    }
}
