namespace App.Payments.Receipts
{
    // Helper call: sets the member a drop-down shows.
    internal static partial class InstanceHolder1114
    {
        public static void Invoke(System.Windows.Forms.ListControl list, string member) => list.DisplayMember = member;
    }
}
