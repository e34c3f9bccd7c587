namespace Singletons
{
    // Helper call: whether the licence box's checked number is the given text.
    internal static partial class ValueEqualityChecker
    {
        public static bool Invoke(TelvoLio.Controls.TextBoxFFLValidator box, string text) => box.FFLNumber == text;
    }
}
