namespace Singletons
{
    /// <summary>
    /// Redraws the main window after its commands were shown or hidden.
    /// </summary>
    internal static partial class InstanceHolder1220
    {
        public static void Call(System.Windows.Forms.Form form) { form.Refresh(); }
    }
}
