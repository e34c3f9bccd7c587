namespace App.Payments.Receipts
{
    // Helper call: the base folder of an application domain (where the program and its templates are).
    internal static class IdFormatter
    {
        public static string Call(System.AppDomain domain) => domain.BaseDirectory;
    }
}
