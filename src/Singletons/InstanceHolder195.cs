namespace Singletons
{
    /// <summary>
    /// Gives a window the program's colour (UIData.FormColor).
    /// </summary>
    internal static partial class InstanceHolder195
    {
        public static void Invoke(System.Windows.Forms.Form form, System.Drawing.Color color) { TelvoLio.Backups.UIData.FormColor(form, color); }
    }
}
