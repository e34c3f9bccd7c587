namespace Singletons
{
    /// <summary>
    /// The default cursor.
    /// </summary>
    internal static partial class NoolHolder
    {
        public static System.Windows.Forms.Cursor Call() { return System.Windows.Forms.Cursors.Default; }
        public static System.Windows.Forms.Cursor Invoke() { return System.Windows.Forms.Cursors.Default; }
    }
}
