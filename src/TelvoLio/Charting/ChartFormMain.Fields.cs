// Fields of ChartFormMain that its export code (ChartFormMain.FormEvents.cs) reads and no part of the window declares or sets.
namespace TelvoLio.Charting
{
    public partial class ChartFormMain
    {
        private string _productName;
        private string _unitsName;
    }
}
