namespace Singletons
{
    // Helper call: holds back (or lets through) a firearm combo's selection-changed event.
    internal static partial class SelfInstanceHolder070
    {
        public static void Invoke(TelvoLio.Acquire.ComboBoxFirearms combo, bool halt) => combo.HaltSelection = halt;
    }
}
