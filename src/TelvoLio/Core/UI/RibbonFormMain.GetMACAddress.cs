using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core.Utility;
using TelvoLio.Utility;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Dapper;
using DevComponents.DotNetBar.SuperGrid;
using TelvoLio.Utility.UI;
using TelvoLio.Core.UI;
using System.Drawing.Imaging;
using System.ServiceProcess;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : RibbonForm
    {
        /// <summary>
        /// Only the first adapter reported by the system with an address of at least 12 characters
        /// is read, even if it is loopback or disconnected. With no such adapter, an empty string is returned.
        /// </summary>
        static public string GetMACAddress()
        {
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            for (int i = 0; i < nics.Length; i++)
            {
                NetworkInterface adapter = nics[i];
                IPInterfaceProperties properties = adapter.GetIPProperties();
                if (adapter.GetPhysicalAddress().ToString().Length < 12)
                    continue;
                string[] p = new string[11];
                // The address text is uppercase hex with no separators and must have at least 12
                // characters, or Substring throws. For example, "001A2B3C4D5E" becomes "00", CRLF,
                // "1A", and so on through "5E".
                p[0] = adapter.GetPhysicalAddress().ToString().Substring(0, 2);
                p[1] = "\r\n";
                p[2] = adapter.GetPhysicalAddress().ToString().Substring(2, 2);
                p[3] = "\r\n";
                p[4] = adapter.GetPhysicalAddress().ToString().Substring(4, 2);
                p[5] = "\r\n";
                p[6] = adapter.GetPhysicalAddress().ToString().Substring(6, 2);
                p[7] = "\r\n";
                p[8] = adapter.GetPhysicalAddress().ToString().Substring(8, 2);
                p[9] = "\r\n";
                p[10] = adapter.GetPhysicalAddress().ToString().Substring(10, 2);
                // This returns at the first usable adapter, so later adapters are never examined.
                return string.Concat(p);

            }
            return string.Empty;
        }
        public void FileDownload(string weburl, string file)
        {
            WebClient client = new WebClient();
            client.Proxy = WebProxy.GetDefaultProxy();
            // Every exception is swallowed, so the caller cannot tell whether the file was
            // written.
            try
            {
                client.DownloadFile(weburl, file);
            }
            catch
            {
            }
        }
    }
}
