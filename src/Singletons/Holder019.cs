namespace Singletons
{
    // Helper call: whether the cell's text contains the typed text (case ignored), as AcquireManUC's IsComboTextContainsFirearm.
    internal static partial class Holder019
    {
        public static bool Invoke(object cell, string text) => System.Convert.ToString(cell).IndexOf(text ?? string.Empty, System.StringComparison.OrdinalIgnoreCase) >= 0;
    }
}
