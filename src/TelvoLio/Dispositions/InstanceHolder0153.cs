namespace TelvoLio.Dispositions
{
    // Helper call: whether QuickBooks is used (Global._QuickBooks).
    internal static partial class InstanceHolder0153
    {
        public static bool InvokeStatic() => Global._QuickBooks;
        public static bool Invoke() => Global._QuickBooks;
    }
}
