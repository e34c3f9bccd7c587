namespace Singletons
{
    /// <summary>
    /// A text box's alignment.
    /// </summary>
    internal static partial class InstanceHolder1227
    {
        public static void Call(System.Windows.Forms.TextBox box, System.Windows.Forms.HorizontalAlignment alignment) { box.TextAlign = alignment; }
    }
}
