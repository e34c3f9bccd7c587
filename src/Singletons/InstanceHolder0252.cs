namespace Singletons
{
    /// <summary>
    /// Puts the caret of a text box at a position.
    /// </summary>
    internal static partial class InstanceHolder0252
    {
        public static void Run(System.Windows.Forms.TextBoxBase box, int position) { box.SelectionStart = position; }
    }
}
