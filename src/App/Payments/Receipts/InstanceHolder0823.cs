namespace App.Payments.Receipts
{
    // Helper call: sets how a form scales.
    internal static partial class InstanceHolder0823
    {
        public static void Run(System.Windows.Forms.ContainerControl form, System.Windows.Forms.AutoScaleMode mode) => form.AutoScaleMode = mode;
    }
}
