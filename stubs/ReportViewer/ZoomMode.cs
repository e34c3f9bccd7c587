// Stand-in for Microsoft.Reporting.WinForms.ZoomMode (Report Viewer is Windows-only).
namespace Microsoft.Reporting.WinForms
{
    public enum ZoomMode
    {
        FullPage,
        PageWidth,
        Percent
    }
}
