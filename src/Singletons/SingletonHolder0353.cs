namespace Singletons
{
    /// <summary>
    /// Sets a grid cell's background colour.
    /// </summary>
    internal static partial class SingletonHolder0353
    {
        public static void Invoke(System.Windows.Forms.DataGridViewCellStyle style, System.Drawing.Color color) { style.BackColor = color; }
    }
}
