namespace Singletons
{
    // Helper call: a number box's value.
    internal static partial class SharedHolder96
    {
        public static decimal Invoke(System.Windows.Forms.NumericUpDown box) => box.Value;
    }
}
