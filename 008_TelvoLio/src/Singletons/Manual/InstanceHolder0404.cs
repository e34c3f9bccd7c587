using System.Data;

namespace TelvoLio.Dispositions
{
    // Helper call: the vendor box's list.
    internal static partial class InstanceHolder0404
    {
        public static DataTable Invoke(ComboBoxVendor combo) => combo.ComboDataDT;
    }
}
