namespace TelvoLio.Dispositions
{
    // Helper call: whether the FFL to FFL packing slip is printed with a transfer (Global._FFLtoFFLPackingSlip).
    internal static partial class InstanceHolder1162
    {
        public static bool Get() => Global._FFLtoFFLPackingSlip;
    }
}
