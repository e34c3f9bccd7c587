namespace TelvoLio.Dispositions
{
    // whether DROS is used (Global._UseDROS), under the names the electronic 4473 calls it.
    internal static partial class AmberHarbor
    {
        public static bool Call() => TelvoLio.Global._UseDROS;
        public static bool Get() => TelvoLio.Global._UseDROS;
    }
}
