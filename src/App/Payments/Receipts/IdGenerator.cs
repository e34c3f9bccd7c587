namespace App.Payments.Receipts
{
    // Helper call: the program's application domain (whose base folder holds the PDF templates).
    internal static class IdGenerator
    {
        public static System.AppDomain Invoke() => System.AppDomain.CurrentDomain;
    }
}
