namespace Singletons
{
    // Helper call: whether the panel is shown.
    internal static partial class SingletonHolder046
    {
        public static bool Invoke(System.Windows.Forms.Control panel) => panel.Visible;
    }
}
