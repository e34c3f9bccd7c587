namespace Singletons
{
    /// <summary>
    /// A number box's value.
    /// </summary>
    internal static partial class Holder120
    {
        public static decimal Call(System.Windows.Forms.NumericUpDown box) { return box.Value; }
    }
}
