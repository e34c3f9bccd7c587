namespace App.Payments.Receipts
{
    // Helper call: the firearm a list's enumerator stands on.
    internal static partial class EnumeratorCurrent2
    {
        public static TelvoLio.Models.TempFirearm_Model Call(ref System.Collections.Generic.List<TelvoLio.Models.TempFirearm_Model>.Enumerator enumerator) => enumerator.Current;
    }
}
