namespace Singletons
{
    // Helper call: the text a control holds.
    internal static partial class ValidatorReader
    {
        public static string Invoke(System.Windows.Forms.Control control) => control.Text;
        public static string Read(System.Windows.Forms.Control control) => control.Text;
    }
}
