namespace Singletons
{
    /// <summary>
    /// A window's tag (the help topic its help request names).
    /// </summary>
    internal static partial class SingletonHolder0305
    {
        public static void Invoke(System.Windows.Forms.Form form, string tag) { form.Tag = tag; }
    }
}
