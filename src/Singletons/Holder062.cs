namespace Singletons
{
    // Helper call: makes a text box read-only or editable.
    internal static partial class Holder062
    {
        public static void Invoke(System.Windows.Forms.TextBoxBase textBox, bool readOnly) => textBox.ReadOnly = readOnly;
    }
}
