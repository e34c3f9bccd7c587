namespace App.Payments.Receipts
{
    // Helper call: sets the member a drop-down gives as its value.
    internal static partial class Sentinel001
    {
        public static void Invoke(System.Windows.Forms.ListControl list, string member) => list.ValueMember = member;
    }
}
