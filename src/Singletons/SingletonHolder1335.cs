namespace Singletons
{
    /// <summary>
    /// A grid panel's filter row.
    /// </summary>
    internal static partial class SingletonHolder1335
    {
        public static DevComponents.DotNetBar.SuperGrid.GridFilter Apply(DevComponents.DotNetBar.SuperGrid.GridPanel panel) { return panel.Filter; }
    }
}
