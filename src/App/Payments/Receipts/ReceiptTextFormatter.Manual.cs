namespace App.Payments.Receipts
{
    internal static partial class ReceiptTextFormatter
    {
        public static string Call(string first, string second, string third, string fourth) => Invoke(first, second, third, fourth);
    }
}
