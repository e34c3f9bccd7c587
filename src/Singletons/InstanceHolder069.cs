namespace Singletons
{
    /// <summary>
    /// A new report date dialog.
    /// </summary>
    internal static partial class InstanceHolder069
    {
        public static TelvoLio.ReportDateDialog Invoke() { return new TelvoLio.ReportDateDialog(); }
    }
}
