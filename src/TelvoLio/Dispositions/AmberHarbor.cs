namespace TelvoLio.Dispositions
{
    // Helper call: whether DROS is used (Global._UseDROS).
    internal static partial class AmberHarbor
    {
        public static bool InvokeStatic() => Global._UseDROS;
    }
}
