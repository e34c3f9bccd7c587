using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    /// <summary>Connection tests and window helpers of the main window's update and help commands.</summary>
    public static class UiServices
    {
        /// <summary>Whether the program's database could be reached at start.</summary>
        public static bool BatabaseConnected
        {
            get { return Global._DBOK; }
        }

        /// <summary>Whether a network connection is up.</summary>
        public static bool IsConnected()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>Whether the address answers a request.</summary>
        public static bool IsConnected(string url)
        {
            if (!IsConnected())
                return false;
            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Method = "HEAD";
                request.Timeout = 10000;
                using (request.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>Whether a window of that name (the form's own name when none is given) is open.</summary>
        public static bool FormAlreadyOpen(Form form, string name = null)
        {
            string wanted = name ?? form.Name;
            foreach (Form open in Application.OpenForms)
            {
                if (open.Name == wanted)
                    return true;
            }
            return false;
        }

        public static void ShowForm(this Form form)
        {
            form.Show();
        }

        /// <summary>Restores a minimised window and brings it in front.</summary>
        public static void HideAndBringToFront(Form form)
        {
            if (form.WindowState == FormWindowState.Minimized)
                form.WindowState = FormWindowState.Normal;
            form.BringToFront();
            form.Activate();
        }
    }
}
