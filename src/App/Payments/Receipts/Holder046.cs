namespace App.Payments.Receipts
{
    // Helper call: a new memory stream.
    internal static partial class Holder046
    {
        public static System.IO.MemoryStream Invoke() => new System.IO.MemoryStream();
    }
}
