using System.Diagnostics;

namespace TelvoLio.Core.UI
{
    /// <summary>Opens a web address in the default browser.</summary>
    public static class ExternLink
    {
        public static void StartLink(string address, string arguments)
        {
            string url = address.Contains("://") ? address : "https://" + address;
            ProcessStartInfo info = new ProcessStartInfo(url);
            info.UseShellExecute = true;
            if (!string.IsNullOrEmpty(arguments))
                info.Arguments = arguments;
            Process.Start(info);
        }
    }
}
