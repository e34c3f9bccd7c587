namespace App.Payments.Receipts
{
    // Helper call: the items of a drop-down.
    internal static partial class InstanceHolder0404
    {
        public static System.Windows.Forms.ComboBox.ObjectCollection Invoke(System.Windows.Forms.ComboBox combo) => combo.Items;
    }
}
