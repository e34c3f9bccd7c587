namespace Singletons
{
    /// <summary>
    /// The number typed in a card box.
    /// </summary>
    internal static partial class SelfHolder011
    {
        public static string Call(System.Windows.Forms.Control box) { return box.Text; }
    }
}
