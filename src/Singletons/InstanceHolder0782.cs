namespace Singletons
{
    /// <summary>
    /// A window's name.
    /// </summary>
    internal static partial class InstanceHolder0782
    {
        public static string Invoke(System.Windows.Forms.Form form) { return form.Name; }
    }
}
