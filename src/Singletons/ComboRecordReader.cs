namespace Singletons
{
    // Helper call: the manufacturer a firearm combo's list is filtered by.
    internal static partial class ComboRecordReader
    {
        public static string Invoke(TelvoLio.Acquire.ComboBoxFirearms combo) => combo.ManString;
    }
}
