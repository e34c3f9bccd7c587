// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder098
    {
        public static System.Windows.Forms.DataGridViewCellStyle Create(string a0) { return new System.Windows.Forms.DataGridViewCellStyle { Format = a0 }; }
    }
}
