namespace Singletons
{
    /// <summary>
    /// The transfer record of a firearm (CTFirearm).
    /// </summary>
    internal static partial class InstanceHolder090
    {
        public static TelvoLio.CTFirearm InvokeStatic(int firearmId, bool acquire) { return new TelvoLio.CTFirearm(firearmId, acquire); }
    }
}
