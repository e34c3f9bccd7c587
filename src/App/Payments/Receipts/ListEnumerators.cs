namespace App.Payments.Receipts
{
    // Helper call: the enumerator of a firearm list.
    internal static partial class ListEnumerators
    {
        public static System.Collections.Generic.List<TelvoLio.Models.TempFirearm_Model>.Enumerator Invoke(System.Collections.Generic.List<TelvoLio.Models.TempFirearm_Model> firearms) => firearms.GetEnumerator();
    }
}
