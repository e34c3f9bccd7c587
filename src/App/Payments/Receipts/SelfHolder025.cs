namespace App.Payments.Receipts
{
    // Helper call: the number of firearms in a list.
    internal static partial class SelfHolder025
    {
        public static int Invoke(System.Collections.Generic.List<TelvoLio.Models.TempFirearm_Model> firearms) => firearms.Count;
    }
}
