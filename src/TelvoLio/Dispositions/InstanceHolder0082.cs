namespace TelvoLio.Dispositions
{
    // Helper call: whether QuickBooks is used (Global._QuickBooks), which shows the QuickBooks invoice buttons.
    internal static partial class InstanceHolder0082
    {
        public static bool Execute() => Global._QuickBooks;
        public static bool Call() => Global._QuickBooks;
        public static bool Invoke() => Global._QuickBooks;
    }
}
