// helper call class: its calls in Acquire/AcquireUC.InputAlerts.cs and AcquireManUC.InputAlerts.cs (a Vendor_Model in, a DateTime out that fills a date input):
// the vendor's licence date, Vendor_Model's one DateTime member (ExpDt). Written from the call sites; the other form (message box) stands in InstanceHolder34.ShowMessageBox.cs.
namespace Singletons
{
    internal static partial class InstanceHolder34
    {
        public static System.DateTime Invoke(TelvoLio.Models.Vendor_Model a0) { return a0.ExpDt; }
    }
}
