namespace App.Payments.Receipts
{
    internal static partial class SessionGuard
    {
        public static void Call(int userId) => Invoke(userId);
    }
}
