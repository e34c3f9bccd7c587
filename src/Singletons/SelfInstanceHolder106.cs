namespace Singletons
{
    // Helper call: a cell's value.
    internal static partial class SelfInstanceHolder106
    {
        public static object Invoke(System.Windows.Forms.DataGridViewCell cell) => cell.Value;
    }
}
