namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: sets how long a tooltip stays shown.
    internal static partial class InstanceHolder014
    {
        public static void Invoke(DevComponents.DotNetBar.SuperTooltip tooltip, int duration) => tooltip.TooltipDuration = duration;
    }
}
