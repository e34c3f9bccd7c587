// Stand-in for Microsoft.Reporting.WinForms.ServerReport (Report Viewer is Windows-only): the program only clears
// its token; no report server is called.
namespace Microsoft.Reporting.WinForms
{
    public sealed class ServerReport
    {
        public string BearerToken { get; set; }

        public System.Uri ReportServerUrl { get; set; }

        public string ReportPath { get; set; }
    }
}
