namespace App.Payments.Receipts
{
    // Helper call: sets the text of a drop-down item.
    internal static partial class Holder012
    {
        public static void Invoke(DevComponents.Editors.ComboItem item, string text) => item.Text = text;
    }
}
