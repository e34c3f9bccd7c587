namespace App.Payments.Receipts
{
    // Helper call: sets the corner type of a style.
    internal static partial class InstanceHolder0574
    {
        public static void Invoke(DevComponents.DotNetBar.ElementStyle style, DevComponents.DotNetBar.eCornerType corner) => style.CornerType = corner;
    }
}
