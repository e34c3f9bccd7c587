namespace App.Payments.Receipts
{
    internal static partial class SelfHolder112
    {
        public static bool Execute() => Call();
    }
}
