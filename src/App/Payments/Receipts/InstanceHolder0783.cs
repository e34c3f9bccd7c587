namespace App.Payments.Receipts
{
    // Helper call: sets how a drop-down draws its items.
    internal static partial class InstanceHolder0783
    {
        public static void Invoke(System.Windows.Forms.ComboBox combo, System.Windows.Forms.DrawMode mode) => combo.DrawMode = mode;
    }
}
