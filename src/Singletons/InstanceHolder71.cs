namespace Singletons
{
    // Helper call: checks or clears a check box.
    internal static partial class InstanceHolder71
    {
        public static void Invoke(DevComponents.DotNetBar.Controls.CheckBoxX checkBox, bool value) => checkBox.Checked = value;
    }
}
