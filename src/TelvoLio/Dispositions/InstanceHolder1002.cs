namespace TelvoLio.Dispositions
{
    // Helper call: whether QuickBooks is connected (Global._QuickBooksConnected).
    internal static partial class InstanceHolder1002
    {
        public static bool InvokeStatic() => Global._QuickBooksConnected;
        public static bool Invoke() => Global._QuickBooksConnected;
    }
}
