namespace Singletons
{
    /// <summary>
    /// Shows a message. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class SingletonHolder0704
    {
        public static System.Windows.Forms.DialogResult Invoke(string text) { return System.Windows.Forms.MessageBox.Show(text); }
        public static System.Windows.Forms.DialogResult Call(string text) { return System.Windows.Forms.MessageBox.Show(text); }
    }
}
