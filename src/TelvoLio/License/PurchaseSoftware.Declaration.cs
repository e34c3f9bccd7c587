using DevComponents.DotNetBar;

namespace TelvoLio.License
{
    public partial class PurchaseSoftware : OfficeForm
    {
    }
}
