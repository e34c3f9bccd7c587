namespace App.Payments.Receipts
{
    // Helper call: moves a firearm list's enumerator on.
    internal static partial class EnumeratorMover
    {
        public static bool Call(ref System.Collections.Generic.List<TelvoLio.Models.TempFirearm_Model>.Enumerator enumerator) => enumerator.MoveNext();
    }
}
