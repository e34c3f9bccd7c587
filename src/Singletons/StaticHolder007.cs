namespace Singletons
{
    /// <summary>
    /// Lets a text box hold several lines (the lost and stolen report's notes).
    /// </summary>
    internal static partial class StaticHolder007
    {
        public static void Invoke(System.Windows.Forms.TextBoxBase box, bool multiline) { box.Multiline = multiline; }
    }
}
