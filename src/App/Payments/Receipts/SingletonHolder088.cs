namespace App.Payments.Receipts
{
    // Helper call: sets the mark (watermark) text of a text box.
    internal static partial class SingletonHolder088
    {
        public static void Invoke(DevComponents.DotNetBar.Controls.TextBoxX box, string text) => box.WatermarkText = text;
    }
}
