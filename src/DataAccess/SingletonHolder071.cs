using DevComponents.DotNetBar;

namespace DataAccess
{
    // Helper call: sets the colour scheme of a button (see PrimaryButtonStyle / InstanceHolder128).
    internal static class SingletonHolder071
    {
        public static void Invoke(ButtonX button, eButtonColor colors) => button.ColorTable = colors;
    }
}
