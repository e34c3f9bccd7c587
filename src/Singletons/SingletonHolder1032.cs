namespace Singletons
{
    // Helper call: sets a number box's value.
    internal static partial class SingletonHolder1032
    {
        public static void Invoke(System.Windows.Forms.NumericUpDown box, decimal value) => box.Value = value;
    }
}
