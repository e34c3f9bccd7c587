namespace Singletons
{
    /// <summary>
    /// Whether a check box is checked.
    /// </summary>
    internal static partial class CheckedReader
    {
        public static bool Invoke(DevComponents.DotNetBar.Controls.CheckBoxX box) { return box.Checked; }
    }
}
