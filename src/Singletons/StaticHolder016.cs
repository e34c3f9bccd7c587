namespace Singletons
{
    /// <summary>
    /// Hooks a switch's value change.
    /// </summary>
    internal static partial class StaticHolder016
    {
        public static void Invoke(DevComponents.DotNetBar.Controls.SwitchButton button, System.EventHandler handler) { button.ValueChanged += handler; }
    }
}
