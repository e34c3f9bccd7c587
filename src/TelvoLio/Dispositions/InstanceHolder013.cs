using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: a row style of the given size type and height.
    internal static partial class InstanceHolder013
    {
        public static RowStyle Execute(SizeType sizeType, float height) => new RowStyle(sizeType, height);
    }
}
