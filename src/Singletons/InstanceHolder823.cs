namespace Singletons
{
    /// <summary>
    /// Checks a check box from a stored value (unset when the value is empty).
    /// </summary>
    internal static partial class InstanceHolder823
    {
        public static void Invoke(DevComponents.DotNetBar.Controls.CheckBoxX box, object value) { box.Checked = value != null && value != System.DBNull.Value && System.Convert.ToBoolean(value); }
    }
}
