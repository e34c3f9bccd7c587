// Stand-in for Microsoft.Reporting.WinForms.PageCountMode (Report Viewer is Windows-only).
namespace Microsoft.Reporting.WinForms
{
    public enum PageCountMode
    {
        Estimate,
        Actual
    }
}
