namespace App.Payments.Receipts
{
    // Helper call: the id of the signed-in user (Global._user_id).
    internal static partial class ActiveUser
    {
        public static int Invoke() => TelvoLio.Global._user_id;
    }
}
