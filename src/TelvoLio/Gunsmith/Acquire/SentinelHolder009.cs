namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: expands or collapses an expandable panel.
    internal static partial class SentinelHolder009
    {
        public static void Invoke(DevComponents.DotNetBar.ExpandablePanel panel, bool expanded) => panel.Expanded = expanded;
    }
}
