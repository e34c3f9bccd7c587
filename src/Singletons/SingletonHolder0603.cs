namespace Singletons
{
    /// <summary>
    /// Whether the store keys its firearms by inventory id (Global._UseInventoryID).
    /// </summary>
    internal static partial class SingletonHolder0603
    {
        public static bool InvokeStatic() { return TelvoLio.Global._UseInventoryID; }
        public static bool Call() { return TelvoLio.Global._UseInventoryID; }
        public static bool Get() { return TelvoLio.Global._UseInventoryID; }
    }
}
