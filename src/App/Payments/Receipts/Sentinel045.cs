namespace App.Payments.Receipts
{
    // Helper call: the bytes of a memory stream.
    internal static partial class Sentinel045
    {
        public static byte[] Invoke(System.IO.MemoryStream stream) => stream.ToArray();
    }
}
