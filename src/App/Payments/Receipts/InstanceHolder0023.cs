namespace App.Payments.Receipts
{
    // Helper call: sets whether an office form uses glass.
    internal static partial class InstanceHolder0023
    {
        public static void Invoke(DevComponents.DotNetBar.OfficeForm form, bool enableGlass) => form.EnableGlass = enableGlass;
    }
}
