namespace Singletons
{
    /// <summary>
    /// Sets a ribbon label's text.
    /// </summary>
    internal static partial class Holder128
    {
        public static void Invoke(DevComponents.DotNetBar.LabelItem label, string text) { label.Text = text; }
    }
}
