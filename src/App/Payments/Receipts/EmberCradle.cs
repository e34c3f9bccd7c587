namespace App.Payments.Receipts
{
    // Helper call: sets the class of a style (the text boxes' Border.Class).
    internal static partial class EmberCradle
    {
        public static void Invoke(DevComponents.DotNetBar.ElementStyle style, string styleClass) => style.Class = styleClass;
    }
}
