namespace Singletons
{
    // Helper call: sets how a combo completes typed text.
    internal static partial class SingletonHolder085
    {
        public static void Invoke(System.Windows.Forms.ComboBox combo, System.Windows.Forms.AutoCompleteMode mode) => combo.AutoCompleteMode = mode;
    }
}
