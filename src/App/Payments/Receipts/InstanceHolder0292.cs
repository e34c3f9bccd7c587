namespace App.Payments.Receipts
{
    // Helper call: joins text parts into one text (the parts carry their own separators).
    internal static class InstanceHolder0292
    {
        public static string Join(string[] parts) => string.Concat(parts);
    }
}
