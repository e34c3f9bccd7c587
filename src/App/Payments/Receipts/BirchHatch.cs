namespace App.Payments.Receipts
{
    // Helper call: sets the value of a drop-down item.
    internal static partial class BirchHatch
    {
        public static void Invoke(DevComponents.Editors.ComboItem item, string value) => item.Value = value;
    }
}
