namespace App.Payments.Receipts
{
    // Helper call: whether the signed-in user is a system administrator (as ResolveSequenceNumber asks).
    internal static partial class SelfHolder112
    {
        public static bool Call() => TelvoLio.Dispositions.Facade.Instance.CurrentUser.IsSysAdmin;
    }
}
