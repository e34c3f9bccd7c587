namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: a switch button's value.
    internal static partial class SingletonHolder121
    {
        public static bool Invoke(DevComponents.DotNetBar.Controls.SwitchButton switchButton) => switchButton.Value;
    }
}
