namespace App.Payments.Receipts
{
    // Helper call: sets the issue date of a 4473.
    internal static partial class InstanceHolder078
    {
        public static void Invoke(TelvoLio.Models.F4473 form, System.DateTime date) => form.IssueDate = date;
    }
}
