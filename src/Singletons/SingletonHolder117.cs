namespace Singletons
{
    // Helper call: sets a switch button's value.
    internal static partial class SingletonHolder117
    {
        public static void Invoke(DevComponents.DotNetBar.Controls.SwitchButton switchButton, bool value) => switchButton.Value = value;
    }
}
