namespace App.Payments.Receipts
{
    // Helper call: sets the character casing of a text box.
    internal static partial class InstanceHolder102
    {
        public static void Invoke(System.Windows.Forms.TextBox box, System.Windows.Forms.CharacterCasing casing) => box.CharacterCasing = casing;
    }
}
