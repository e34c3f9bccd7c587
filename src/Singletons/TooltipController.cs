namespace Singletons
{
    // Helper call: the time the acquisition tooltip stays shown.
    internal static partial class TooltipController
    {
        public static void Invoke(DevComponents.DotNetBar.SuperTooltip tooltip, int duration) => tooltip.TooltipDuration = duration;
    }
}
