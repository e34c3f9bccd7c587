namespace Singletons
{
    // Helper call: the long-format demand of the licence box: TextBoxFFLValidator.DemandLongFormat reads Global._FullFFL, so the value goes there.
    internal static partial class SingletonHolder031
    {
        public static void Invoke(TelvoLio.Controls.TextBoxFFLValidator box, bool demandLongFormat) => TelvoLio.Global._FullFFL = demandLongFormat;
    }
}
