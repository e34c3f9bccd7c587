namespace Singletons
{
    // Helper call: the DROS choice (Global._UseDROS).
    internal static partial class SelfInstanceHolder009
    {
        public static bool Call() => TelvoLio.Global._UseDROS;
    }
}
