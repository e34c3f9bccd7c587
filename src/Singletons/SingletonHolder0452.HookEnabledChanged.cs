namespace Singletons
{
    /// <summary>
    /// Hooks a window's enabled-state changes.
    /// </summary>
    internal static partial class SingletonHolder0452
    {
        public static void Invoke(System.Windows.Forms.Form form, System.EventHandler handler) { form.EnabledChanged += handler; }
    }
}
