namespace Singletons
{
    // Helper call: whether a check box is checked.
    internal static partial class SharedHolder21
    {
        public static bool Invoke(DevComponents.DotNetBar.Controls.CheckBoxX checkBox) => checkBox.Checked;
    }
}
