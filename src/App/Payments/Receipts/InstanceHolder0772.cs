namespace App.Payments.Receipts
{
    // Helper call: the category of a firearm on a 4473.
    internal static partial class InstanceHolder0772
    {
        public static int Invoke(TelvoLio.Models.TempFirearm_Model firearm) => firearm.firearm_category;
    }
}
