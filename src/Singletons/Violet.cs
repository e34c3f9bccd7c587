namespace Singletons
{
    /// <summary>
    /// Marks one of the report's contact boxes while it is empty (the report needs at least one contact).
    /// </summary>
    internal static partial class Violet
    {
        public static void Invoke(System.Windows.Forms.Control box) { box.BackColor = string.IsNullOrEmpty(box.Text) ? System.Drawing.Color.LightYellow : System.Drawing.SystemColors.Window; }
    }
}
