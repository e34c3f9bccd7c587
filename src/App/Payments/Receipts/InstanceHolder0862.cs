namespace App.Payments.Receipts
{
    // Helper call: joins four text parts into one text.
    internal static class InstanceHolder0862
    {
        public static string Join(string a, string b, string c, string d) => string.Concat(a, b, c, d);
    }
}
