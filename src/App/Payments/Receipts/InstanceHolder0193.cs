namespace App.Payments.Receipts
{
    // Helper call: attaches a button's click handler.
    internal static partial class InstanceHolder0193
    {
        public static void Invoke(DevComponents.DotNetBar.ButtonX button, System.EventHandler handler) => button.Click += handler;
    }
}
