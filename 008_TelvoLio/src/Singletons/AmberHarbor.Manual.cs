namespace TelvoLio.Dispositions
{
    internal static partial class AmberHarbor
    {
        public static bool Call() => Global._UseDROS;
    }
}
