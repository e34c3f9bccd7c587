namespace App.Payments.Receipts
{
    // Helper call: adds items to a drop-down's list.
    internal static partial class Holder118
    {
        public static void Invoke(System.Windows.Forms.ComboBox.ObjectCollection items, object[] entries) => items.AddRange(entries);
    }
}
