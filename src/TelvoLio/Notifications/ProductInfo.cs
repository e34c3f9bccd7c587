/*
 * Shows an about-style dialog with version, license and installed-file details, plus actions for
 * help, web, update and a hidden scrolling text box. On Load the form fills its labels from a new
 * Subscription and fills telvoLioList with "name, separator, product version" entries for matching
 * files in the startup folder and in one subfolder. Selecting an entry builds a one-row DataTable
 * (image plus file description) and binds it to dgvNetInfo. The update button runs an external
 * check on the UI thread, then sends an AlertRequest and shows a DesktopAlertMessage for success
 * or failure. Closing finds an open help form and navigates, cleans up, closes and disposes it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.License;
using Singletons;

namespace TelvoLio.Notifications
{
    public partial class ProductInfo : OfficeForm
    {
        /// <summary>
        /// Created fresh on every Load; its fields supply the license label text.
        /// </summary>
        Subscription objSubscription;
        /// <summary>
        /// Alert id passed to each DesktopAlertMessage; it grows on every update click and keeps
        /// its value for the life of this form.
        /// </summary>
        long build_ID = 0;

        /// <summary>
        /// Lets the ScrollLog worker thread hand text to SetLogText on the UI thread through
        /// Control.Invoke.
        /// </summary>
        public delegate void ScrollTextboxCallback(string t);

        public ProductInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filled in Load from Subscription._LicensedUser and shown in lblLicenseInfo.
        /// </summary>
        string versionToCheck = string.Empty;
        /// <summary>
        /// Filled in Load from the subscription ID as text; nothing else shown here reads it.
        /// </summary>
        string changeLog = string.Empty;
        /// <summary>
        /// Filled in Load from Subscription._SubscriptionCode and appended to the license label.
        /// </summary>
        string telvolioURL = string.Empty;
        /// <summary>
        /// Source text that ScrollLog rotates and writes into txtLog.
        /// </summary>
        string downloadURL = StringResources.GetString(232554);

        /// <summary>
        /// Reads AssemblyProductAttribute from the executing assembly; if the attribute is absent
        /// the cast yields null and reading Product throws.
        /// </summary>
        public static string TelvoLioProductName
        {
            get
            {
                return ((AssemblyProductAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyProductAttribute))).Product;
            }
        }

        /// <summary>
        /// Builds a path from the startup folder, a resource string, Application.ProductName and
        /// the suffix that Load also uses as an extension filter, then reads that file's version
        /// resource; FileVersionInfo.GetVersionInfo throws if the file does not exist.
        /// </summary>
        public static string TelvoLioProductVersion
        {
            get
            {
                return FileVersionInfo.GetVersionInfo(string.Concat(Application.StartupPath,
                                                                    StringResources.GetString(228675),
                                                                    Application.ProductName,
                                                                    StringResources.GetString(228678))).ProductVersion;
            }
        }

        /// <summary>
        /// Takes the first AssemblyTitleAttribute; with none defined, attributes[0] throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string AssemblyTitle
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                return (attributes[0] as AssemblyTitleAttribute).Title;
            }
        }

        /// <summary>
        /// CodeBase is a URI, so UriBuilder.Path returns an escaped path; unescaping turns
        /// sequences such as %20 back into spaces before the directory is taken.
        /// </summary>
        public static string AssemblyDirectory
        {
            get
            {
                return Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().CodeBase).Path));
            }
        }

        /// <summary>
        /// Runs once before first display; fills the title, version and license labels, then
        /// rebuilds the list of installed files.
        /// </summary>
        private void productInfo_Load(object sender, EventArgs e)
        {
            TitleText = StringResources.GetString(228687) + Application.ProductVersion;
            objSubscription = new Subscription();

            try
            {
                // Wrapped in an empty catch, so on failure the label keeps its designer text.
                lblVersion.Text = string.Concat(Application.ProductVersion,
                                                StringResources.GetString(228700),
                                                Environment.MachineName,
                                                StringResources.GetString(228719));
            }
            catch { }

            if (!Convert.IsDBNull(objSubscription))
            {
                try
                {
                    // A failure here leaves the remaining fields at their previous values (empty
                    // on first load), and the label below is still built from them.
                    versionToCheck = objSubscription._LicensedUser;
                    changeLog = objSubscription._SubscriptionID.ToString();
                    telvolioURL = objSubscription._SubscriptionCode;
                }
                catch { }

                lblLicenseInfo.Text = string.Concat(StringResources.GetString(228806), versionToCheck,
                                                    StringResources.GetString(63259), telvolioURL);
                lblLicensed.Visible = true;
            }
            else
            {
                lblLicenseInfo.Text = StringResources.GetString(228837) + objSubscription._LicensedDaysRemaining.ToString();
                lblUnlicensed.Visible = true;
            }

            // Cleared first so entries never accumulate if the list is filled again.
            telvoLioList.Items.Clear();

            // Only the top level of the startup folder is scanned; subfolders other than the one
            // below are not searched.
            FileInfo[] files = new DirectoryInfo(Application.StartupPath).GetFiles();
            foreach (FileInfo file in files)
            {
                // FileInfo.Extension includes the leading dot, and != is an ordinal,
                // case-sensitive comparison, so a file whose extension differs only in letter case
                // is skipped.
                if (file.Extension != StringResources.GetString(228678) && file.Extension != StringResources.GetString(228956))
                {
                    continue;
                }

                try
                {
                    // A file without a product version makes ProductVersion null, the ToString
                    // call throws, and the empty catch skips that file without a list entry.
                    FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(string.Concat(Application.StartupPath, StringResources.GetString(228675), file.Name));
                    telvoLioList.Items.Add(string.Concat(file.Name, StringResources.GetString(626), versionInfo.ProductVersion.ToString()));
                }
                catch { }
            }

            // In this subfolder only the single file whose name equals resource 228982 is listed;
            // its name also selects ProductImage08 in the selection handler.
            string subFolder = Application.StartupPath + StringResources.GetString(228965);
            if (Directory.Exists(subFolder))
            {
                files = new DirectoryInfo(subFolder).GetFiles();
                foreach (FileInfo file in files)
                {
                    if (file.Extension == StringResources.GetString(228678) && file.Name == StringResources.GetString(228982))
                    {
                        try
                        {
                            // The version path uses resource 229033 rather than subFolder; the
                            // selection handler falls back to the same 229033 prefix when the
                            // startup-folder lookup fails.
                            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(string.Concat(Application.StartupPath, StringResources.GetString(229033), file.Name));
                            telvoLioList.Items.Add(string.Concat(file.Name, StringResources.GetString(626), versionInfo.ProductVersion.ToString()));
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Focus moves to the OK button after the form is visible, so Enter or Space activates it
        /// first.
        /// </summary>
        private void ProductInfo_Shown(object sender, EventArgs e)
        {
            closeWindowBtn.Focus();
        }

        /// <summary>
        /// Before this form closes, the help form is sought by name among open forms; if none
        /// matches, the new HelpForm created here is the one navigated, cleaned up, closed and
        /// disposed.
        /// </summary>
        private void ProductInfo_Closing(object sender, CancelEventArgs e)
        {
            TelvoLio.WebHelp.HelpForm hlp_frm = new TelvoLio.WebHelp.HelpForm();

            // The loop breaks before any Close call, since closing a form removes it from
            // Application.OpenForms and changing that collection while enumerating it throws.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name == StringResources.GetString(185294))
                {
                    hlp_frm = frm as TelvoLio.WebHelp.HelpForm;
                    break;
                }
            }

            hlp_frm.Navigate(StringResources.GetString(229052));
            hlp_frm.CleanupWorker();
            hlp_frm.Close();
            hlp_frm.Dispose();
        }

        /// <summary>
        /// Receives keys pressed in any child control because the form sets KeyPreview; the
        /// modifier check compares the Modifiers enum's text form with a resource string.
        /// </summary>
        void ProductInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers.ToString() == StringResources.GetString(229173) && (int)e.KeyCode == IntConstants.GetFlag(46564))
            {
                // Each matching key press starts another thread; the thread is not marked
                // background and its loop ends only through an exception.
                new Thread(new ThreadStart(ScrollLog)).Start();
                txtLog.Visible = true;
            }
        }

        /// <summary>
        /// Runs on a worker thread and rotates the text endlessly; once txtLog can no longer be
        /// invoked, or a slice falls outside the text, the exception ends the thread through the
        /// empty catch.
        /// </summary>
        private void ScrollLog()
        {
            try
            {
                string head = string.Empty;
                string text = string.Empty;
                text = downloadURL;

                while (true)
                {
                    // Cuts a slice off the text and appends it at the end; if both calls use start
                    // 0 and length 1, "abcd" becomes "bcda" on one pass.
                    head = text.Substring(IntConstants.GetFlag(46572), IntConstants.GetFlag(46576));
                    text = text.Remove(IntConstants.GetFlag(46580), IntConstants.GetFlag(46584)) + head;

                    // txtLog must only be changed on the thread that owns it, so the update is
                    // marshalled with Invoke, which blocks until SetLogText has run.
                    txtLog.Invoke(new ScrollTextboxCallback(SetLogText), new object[] { text });
                    // The sleep length sets how fast the text scrolls.
                    Thread.Sleep(IntConstants.GetFlag(46596));
                }
            }
            catch { }
        }

        /// <summary>
        /// Only ever called through Invoke from ScrollLog, so it runs on the UI thread.
        /// </summary>
        private void SetLogText(string t)
        {
            txtLog.Text = t;
        }

        private void closeCaptionButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sets Checked on whichever ButtonX raised the event, so the same handler can serve any
        /// button.
        /// </summary>
        private void closeWindowBtn_MouseEnter(object sender, EventArgs e)
        {
            (sender as ButtonX).Checked = IntConstants.GetFlag(46600) != 0;
        }

        /// <summary>
        /// Process.Start with a single string passes it to the shell, which opens it with the
        /// associated handler.
        /// </summary>
        private void telvolioWeb_OnClick(object sender, EventArgs e)
        {
            telvolioWeb.Focus();
            Process.Start(StringResources.GetString(229198));
        }

        /// <summary>
        /// The same resource string is also the program that RunNetworkCheck starts.
        /// </summary>
        private void telvolioHelp_OnClick(object sender, EventArgs e)
        {
            telvolioHelp.Focus();
            Process.Start(StringResources.GetString(229223));
        }

        /// <summary>
        /// Every step runs on the UI thread; the spinner and wait cursor are switched on before the
        /// slow work and off at the end whether the send succeeded or not.
        /// </summary>
        private void btnUpdate_OnClick(object sender, EventArgs e)
        {
            btnUpdate.Focus();

            pbDownload.Visible = true;
            pbDownload.IsRunning = true;
            Cursor.Current = Cursors.WaitCursor;

            // Blocks until the first result file appears or the launched process exits, then runs
            // the second command.
            RunNetworkCheck();

            AlertRequest request = new AlertRequest();
            request.Initialize();

            // Sending is skipped only when Token is DBNull.Value; the spinner is still hidden
            // afterwards.
            if (!Convert.IsDBNull(request.Token))
            {
                if (request.Send(IntConstants.GetFlag(46612) != 0, Application.ProductName, StringResources.GetString(229244) + Application.ProductVersion))
                {
                    // Success and failure add their own constants to build_ID, so a new id reaches
                    // each alert shown.
                    build_ID += IntConstants.GetFlag(46616);
                    new DesktopAlertMessage(StringResources.GetString(229295), build_ID,
                                     IntConstants.GetFlag(46620), IntConstants.GetFlag(46624),
                                     (eDesktopAlertColor)IntConstants.GetFlag(46628),
                                     (eAlertPosition)IntConstants.GetFlag(46632)).Show();
                }
                else
                {
                    build_ID += IntConstants.GetFlag(46636);
                    new DesktopAlertMessage(StringResources.GetString(229376), build_ID,
                                     IntConstants.GetFlag(46640), IntConstants.GetFlag(46644),
                                     (eDesktopAlertColor)IntConstants.GetFlag(46648),
                                     (eAlertPosition)IntConstants.GetFlag(46652)).Show();
                }
            }

            pbDownload.Visible = false;
            pbDownload.IsRunning = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Launches an external process with shell execution and waits for its first result file,
        /// then runs a second command whose output becomes the second result file.
        /// </summary>
        private static void RunNetworkCheck()
        {
            // Both result paths share one prefix plus the current user name and differ only in
            // suffix; each is rebuilt the same way in the methods below.
            string firstResult = string.Concat(StringResources.GetString(229455), Environment.UserName, StringResources.GetString(229480));
            string secondResult = string.Concat(StringResources.GetString(229455), Environment.UserName, StringResources.GetString(229561));

            // A leftover file from an earlier run is deleted first; otherwise the wait loop below
            // would end at once.
            if (File.Exists(firstResult))
            {
                File.Delete(firstResult);
            }

            // Shell execution is the default for a new ProcessStartInfo on .NET Framework, so
            // FileName may be a document or other target as well as a program.
            var psi = new ProcessStartInfo();
            psi.FileName = StringResources.GetString(229223);
            psi.Arguments = string.Concat(StringResources.GetString(229503), Environment.UserName, StringResources.GetString(229480));

            var proc = Process.Start(psi);

            // Waits until the launched process has created the first result file, pumping messages
            // so the dialog keeps repainting meanwhile. The loop also ends if the process exits
            // without creating that file, or at once when no process was started.
            while (!File.Exists(firstResult) && proc != null && !proc.HasExited)
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }

            // RunCommandToFile writes the second result file itself and ignores every error.
            RunCommandToFile(StringResources.GetString(229534));

            // Second check, on the file that RunCommandToFile writes. That method swallows every
            // exception, so this file appears only if the command started and its output was
            // written.
            if (!File.Exists(secondResult))
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs a fixed program with a fixed argument prefix plus the given argument, captures its
        /// standard output and saves it under the same user-specific path that RunNetworkCheck
        /// checks.
        /// </summary>
        private static void RunCommandToFile(string argument)
        {
            try
            {
                // Redirecting standard output needs UseShellExecute false; CreateNoWindow hides
                // the console window.
                var psi = new ProcessStartInfo(StringResources.GetString(229588), StringResources.GetString(229595) + argument);
                psi.RedirectStandardOutput = true;
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;

                var proc = new Process();
                proc.StartInfo = psi;

                bool started = proc.Start();
                // Reading to the end blocks until the child closes its output, so the process is
                // effectively finished before the file is written.
                string output = proc.StandardOutput.ReadToEnd();

                // The path is built from the same prefix and suffix as secondResult in
                // RunNetworkCheck, which is the file that check looks for. Change both together.
                File.WriteAllText(string.Concat(StringResources.GetString(229455), Environment.UserName, StringResources.GetString(229561)), output);
            }
            catch { }
        }

        /// <summary>
        /// Writes host and domain names, then a block per IPv4-capable adapter, to standard output.
        /// </summary>
        public static void DisplayIPv4NetworkInterfaces()
        {
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            IPGlobalProperties globalProperties = IPGlobalProperties.GetIPGlobalProperties();

            Console.WriteLine(StringResources.GetString(229602), globalProperties.HostName, globalProperties.DomainName);
            Console.WriteLine();

            foreach (NetworkInterface adapter in nics)
            {
                if (adapter.Supports(NetworkInterfaceComponent.IPv4))
                {
                    // Adapters whose description equals resource 229679 are left out of the
                    // listing.
                    if (adapter.Description != StringResources.GetString(229679))
                    {
                        Console.WriteLine(adapter.Description);
                        // Underlines the description with a line of one repeated character,
                        // exactly as long as the description.
                        Console.WriteLine(string.Empty.PadLeft(adapter.Description.Length, (char)IntConstants.GetFlag(46684)));

                        IPInterfaceProperties properties = adapter.GetIPProperties();
                        IPv4InterfaceProperties ipv4 = properties.GetIPv4Properties();

                        // With no IPv4 properties only a message line is printed, and the
                        // addresses are skipped too.
                        if (ipv4 == null)
                        {
                            Console.WriteLine(StringResources.GetString(229738));
                            Console.WriteLine();
                        }
                        else
                        {
                            Console.WriteLine(StringResources.GetString(229843), ipv4.Index);
                            Console.WriteLine(StringResources.GetString(229930), ipv4.Mtu);
                            Console.WriteLine(StringResources.GetString(230017), ipv4.IsAutomaticPrivateAddressingActive);
                            Console.WriteLine(StringResources.GetString(230104), ipv4.IsAutomaticPrivateAddressingEnabled);
                            Console.WriteLine(StringResources.GetString(230191), ipv4.IsForwardingEnabled);
                            Console.WriteLine(StringResources.GetString(230278), ipv4.UsesWins);
                            Console.WriteLine();

                            foreach (UnicastIPAddressInformation ip in properties.UnicastAddresses)
                            {
                                // A unicast address is printed only when both the adapter type and
                                // the address family equal their configured enum values.
                                if ((int)adapter.NetworkInterfaceType == IntConstants.GetFlag(46688) && (int)ip.Address.AddressFamily == IntConstants.GetFlag(46692))
                                {
                                    Console.WriteLine(StringResources.GetString(230365), ip.Address.ToString());
                                }
                            }

                            GatewayIPAddressInformationCollection gateways = properties.GatewayAddresses;
                            if (gateways.Count > 0)
                            {
                                foreach (GatewayIPAddressInformation gateway in gateways)
                                {
                                    Console.WriteLine(StringResources.GetString(230452), gateway.Address.ToString());
                                }
                            }

                            IPAddressCollection dns = properties.DnsAddresses;
                            if (dns.Count > 0)
                            {
                                // Numbering starts at 1, so the first DNS server is printed with 1
                                // and the second with 2.
                                int dnsCount = 0;
                                foreach (IPAddress dnsAddress in dns)
                                {
                                    dnsCount += 1;
                                    Console.WriteLine(string.Concat(StringResources.GetString(230539), dnsCount.ToString(), StringResources.GetString(230566)), dnsAddress.ToString());
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid for the chosen list entry, taking the text before the separator
        /// character as the file name.
        /// </summary>
        private void telvoLioList_SelectedIndexChanged(object sender, EventArgs e)
        {
            string item = telvoLioList.GetItemText(telvoLioList.SelectedItem);
            string[] parts = item.Split(new char[] { (char)IntConstants.GetFlag(46724) });

            FileVersionInfo versionInfo;
            try
            {
                // The startup folder is tried first; any exception switches to the prefix used for
                // the subfolder entry in Load.
                versionInfo = FileVersionInfo.GetVersionInfo(string.Concat(Application.StartupPath, StringResources.GetString(228675), parts[0]));
            }
            catch
            {
                // This retry is outside any try block, so its exception leaves the handler.
                versionInfo = FileVersionInfo.GetVersionInfo(string.Concat(Application.StartupPath, StringResources.GetString(229033), parts[0]));
            }

            string description = versionInfo.FileDescription;

            // The column names match the DataPropertyName values given to the two grid columns in
            // the designer, which is how binding puts the image and the description in the right
            // columns.
            DataTable table = new DataTable();
            table.Columns.Add(StringResources.GetString(230625), typeof(Image));
            table.Columns.Add(StringResources.GetString(11159), typeof(string));

            DataRow row = table.NewRow();
            string name = parts[0];

            // Exact, case-sensitive name matches choose an embedded image, a few images serving
            // two names; any other name gets the default image.
            if (name == StringResources.GetString(230640) || name == StringResources.GetString(230808))
                row[0] = Properties.Resources.ProductImage01;
            else if (name == StringResources.GetString(230669))
                row[0] = Properties.Resources.ProductImage02;
            else if (name == StringResources.GetString(230718) || name == StringResources.GetString(231223))
                row[0] = Properties.Resources.ProductImage03;
            else if (name == StringResources.GetString(230767))
                row[0] = Properties.Resources.ProductImage04;
            else if (name == StringResources.GetString(230847))
                row[0] = Properties.Resources.ProductImage05;
            else if (name == StringResources.GetString(230886))
                row[0] = Properties.Resources.ProductImage06;
            else if (name == StringResources.GetString(133544))
                row[0] = Properties.Resources.ProductImage07;
            else if (name == StringResources.GetString(228982))
                row[0] = Properties.Resources.ProductImage08;
            else if (name == StringResources.GetString(230939))
                row[0] = Properties.Resources.ProductImage09;
            else if (name == StringResources.GetString(230990))
                row[0] = Properties.Resources.ProductImage10;
            else if (name == StringResources.GetString(231041))
                row[0] = Properties.Resources.ProductImage11;
            else if (name == StringResources.GetString(231074))
                row[0] = Properties.Resources.ProductImage12;
            else if (name == StringResources.GetString(110534))
                row[0] = Properties.Resources.ProductImage13;
            else if (name == StringResources.GetString(231164))
                row[0] = Properties.Resources.ProductImage14;
            else if (name == StringResources.GetString(231121))
                row[0] = Properties.Resources.ProductImage15;
            else
                row[0] = Properties.Resources.ProductImageDefault;

            // FileDescription may be null, which shows as an empty cell.
            row[1] = description;
            // The table is new and empty, so this single row is the only one bound.
            table.Rows.InsertAt(row, 0);

            // A new table on each selection replaces the previous binding, so the grid shows only
            // the current entry.
            dgvNetInfo.DataSource = table;
        }
    }
}
