namespace App.Payments.Receipts
{
    // Helper call: sets the colour table of a button.
    internal static partial class SelfHolder031
    {
        public static void Invoke(DevComponents.DotNetBar.ButtonX button, DevComponents.DotNetBar.eButtonColor color) => button.ColorTable = color;
    }
}
