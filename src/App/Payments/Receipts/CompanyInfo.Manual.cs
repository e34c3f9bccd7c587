namespace App.Payments.Receipts
{
    internal static partial class CompanyInfo
    {
        public static string Call() => Invoke();
    }
}
