namespace Singletons
{
    /// <summary>
    /// The colour the program's windows take (UIData.FormColor).
    /// </summary>
    internal static partial class SingletonHolder0742
    {
        public static System.Drawing.Color Invoke(System.Windows.Forms.Form form) { return TelvoLio.Backups.UIData.FormColor(form); }
    }
}
