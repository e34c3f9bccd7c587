namespace App.Payments.Receipts
{
    // Helper call: sets the accessible role of a control.
    internal static partial class InstanceHolder0034
    {
        public static void Invoke(System.Windows.Forms.Control control, System.Windows.Forms.AccessibleRole role) => control.AccessibleRole = role;
    }
}
