namespace DataAccess
{
    // Helper call: shows the mask over its window.
    internal static class MaskOwnerBinder
    {
        public static void Call(TelvoLio.FMask mask, System.Windows.Forms.Form owner) => mask.Show(owner);
    }
}
