namespace Singletons
{
    /// <summary>
    /// Shows or clears the wait cursor of the program's windows.
    /// </summary>
    internal static partial class InstanceHolder1294
    {
        public static void Invoke(bool waiting) { System.Windows.Forms.Application.UseWaitCursor = waiting; }
    }
}
