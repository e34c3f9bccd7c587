namespace Singletons
{
    // Helper call: a switch button's value.
    internal static partial class SelfInstanceHolder053
    {
        public static bool Invoke(DevComponents.DotNetBar.Controls.SwitchButton switchButton) => switchButton.Value;
    }
}
