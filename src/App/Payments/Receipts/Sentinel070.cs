namespace App.Payments.Receipts
{
    // Helper call: the number of rows a binding source holds.
    internal static partial class Sentinel070
    {
        public static int Invoke(System.Windows.Forms.BindingSource source) => source.Count;
    }
}
