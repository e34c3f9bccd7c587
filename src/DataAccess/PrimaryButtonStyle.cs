using DevComponents.DotNetBar;

namespace DataAccess
{
    // Helper call: the buttons' usual colour scheme (the one the program's buttons use most).
    internal static class PrimaryButtonStyle
    {
        public static eButtonColor Call() => eButtonColor.OrangeWithBackground;
    }
}
