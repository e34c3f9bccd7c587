namespace Singletons
{
    /// <summary>
    /// Prints a local report (as the trace window prints its report).
    /// </summary>
    internal static partial class InstanceHolder144
    {
        public static void Invoke(Microsoft.Reporting.WinForms.LocalReport report) { TelvoLio.FirearmTrace.ReportPrinter.Print(report); }
    }
}
