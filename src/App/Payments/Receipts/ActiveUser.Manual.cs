namespace App.Payments.Receipts
{
    internal static partial class ActiveUser
    {
        public static int Call() => Invoke();
    }
}
