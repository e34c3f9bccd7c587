namespace App.Payments.Receipts
{
    // Helper call: a new drop-down item.
    internal static partial class CobaltRelay
    {
        public static DevComponents.Editors.ComboItem Run() => new DevComponents.Editors.ComboItem();
    }
}
