namespace Singletons
{
    /// <summary>
    /// A window's cursor.
    /// </summary>
    internal static partial class InstanceHolder0314
    {
        public static void Invoke(System.Windows.Forms.Control control, System.Windows.Forms.Cursor cursor) { control.Cursor = cursor; }
    }
}
