namespace DataAccess
{
    // Helper call: opens or closes an expandable panel (ExpandablePanel.Expanded).
    internal static class InstanceHolder025
    {
        public static void Invoke(DevComponents.DotNetBar.ExpandablePanel panel, bool expanded) => panel.Expanded = expanded;
    }
}
