using DevComponents.DotNetBar;

namespace DataAccess
{
    // Helper call: the colour scheme that marks a button switched to its other action.
    internal static class InstanceHolder128
    {
        public static eButtonColor Call() => eButtonColor.Office2007WithBackground;
    }
}
