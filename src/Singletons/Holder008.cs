namespace Singletons
{
    // Helper call: expands or collapses an expandable panel.
    internal static partial class Holder008
    {
        public static void Invoke(DevComponents.DotNetBar.ExpandablePanel panel, bool expanded) => panel.Expanded = expanded;
    }
}
