namespace App.Payments.Receipts
{
    // Helper call: a new font (family, size, style, unit, character set).
    internal static partial class Holder002
    {
        public static System.Drawing.Font Run(string family, float size, System.Drawing.FontStyle style, System.Drawing.GraphicsUnit unit, byte charSet) => new System.Drawing.Font(family, size, style, unit, charSet);
    }
}
