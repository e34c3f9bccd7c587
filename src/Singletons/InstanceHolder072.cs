// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder072
    {
        public static System.Windows.Forms.DialogResult Invoke(TelvoLio.QBVendor.AddQBVendor a0) { return a0.ShowDialog(); }
        public static System.Windows.Forms.DialogResult ShowDialog(TelvoLio.QBCustomer.ShipToAddress a0) { return a0.ShowDialog(); }
        public static System.Windows.Forms.DialogResult ShowDialog(TelvoLio.QBItem.AddQBItem a0) { return a0.ShowDialog(); }
    }
}
