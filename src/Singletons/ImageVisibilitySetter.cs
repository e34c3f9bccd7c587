namespace Singletons
{
    /// <summary>
    /// When the group-by row shows its image.
    /// </summary>
    internal static partial class ImageVisibilitySetter
    {
        public static void Apply(DevComponents.DotNetBar.SuperGrid.GridGroupByRow row, DevComponents.DotNetBar.SuperGrid.ImageVisibility visibility) { row.ImageVisibility = visibility; }
    }
}
