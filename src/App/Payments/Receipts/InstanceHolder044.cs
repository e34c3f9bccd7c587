namespace App.Payments.Receipts
{
    // Helper call: a new add-firearm dialog.
    internal static partial class InstanceHolder044
    {
        public static TelvoLio.Dispositions.AddFirearmDialog Call() => new TelvoLio.Dispositions.AddFirearmDialog();
        public static TelvoLio.Dispositions.AddFirearmDialog Invoke() => new TelvoLio.Dispositions.AddFirearmDialog();
    }
}
