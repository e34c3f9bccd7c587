/*
 * Builds plain-text diagnostic reports on demand and shows them in one shared rich text box inside
 * a results panel. Three click handlers run curl through getCURLResult with argument strings from
 * the string table. Two of them then append an availability check, either the alert service or the
 * settings database, so each report reads heading, curl output, blank line, status. The IP button
 * instead walks the machine's network interfaces through DisplayIPv4NetworkInterfaces. All of this
 * runs synchronously on the UI thread, and each report replaces the previous one.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.Tools
{
   /// <summary>
   /// Diagnostics form: each button shows the results panel and overwrites the text box with one
   /// report.
   /// </summary>
   public class Diagnostics : OfficeForm
   {
      /// <summary>
      /// Settings database connection, created with the form. Only btnTimings uses it, first to
      /// read the stored setting and then for its Exists check.
      /// </summary>
      private readonly DBConnect db = new DBConnect(Strings.SETTINGSDB);
      /// <summary>
      /// Used only by btnLogging, and only to ask whether the service is available.
      /// </summary>
      private readonly AlertService alertService = new AlertService();

      #region Events
      /// <summary>
      /// The box gets curl's raw stdout with no heading. If curl cannot be started, getCURLResult
      /// returns empty and the box is simply cleared.
      /// </summary>
      private void btnM6_Click(object sender, EventArgs e)
      {
         panelEx1.Show();
         textBoxX1.Text = getCURLResult(StringTable.ReadInternedString(70289));
      }

      /// <summary>
      /// The panel is shown first, so it is visible before the interface report fills the box.
      /// </summary>
      private void btnIPAddress_Click(object sender, EventArgs e)
      {
         panelEx1.Show();
         DisplayIPv4NetworkInterfaces();
      }

      /// <summary>
      /// Builds four parts in order: a heading line, the curl output, a blank line, and one status
      /// line.
      /// </summary>
      private void btnLogging_Click(object sender, EventArgs e)
      {
         panelEx1.Show();
         StringBuilder sb = new StringBuilder();
         sb.AppendLine(StringTable.ReadInternedString(70316));
         string s = getCURLResult(StringTable.ReadInternedString(70379));
         sb.AppendLine(s);
         sb.AppendLine();
         // The alert service is checked only after curl has finished, and only its availability is
         // reported, not the curl outcome.
         if (alertService.IsAvailable())
            sb.AppendLine(StringTable.ReadInternedString(70424));
         else
            sb.AppendLine(StringTable.ReadInternedString(70485));

         // Assigning Text replaces any earlier report rather than adding to it.
         textBoxX1.Text = sb.ToString();
      }

      /// <summary>
      /// Unlike the other curl buttons, the curl argument here comes from a stored setting rather
      /// than a fixed string.
      /// </summary>
      private void btnTimings_Click(object sender, EventArgs e)
      {
         panelEx1.Show();
         StringBuilder sb = new StringBuilder();
         // The heading line shows the setting as stored, before the Replace below changes it.
         string url = db.GetSetting(StringTable.ReadInternedString(70550));
         sb.AppendLine(StringTable.ReadInternedString(70569) + url);
         // Strips this part from the stored setting before it is prefixed and handed to curl. The
         // setting must not be null, or Replace throws.
         url = url.Replace(StringTable.ReadInternedString(70598), string.Empty);
         // The prefix and the trimmed setting are joined as they are, and this code adds no
         // separator between them.
         string s = getCURLResult(StringTable.ReadInternedString(70617) + url);
         sb.AppendLine(s);
         sb.AppendLine();
         // The database check runs after curl returns, so a slow curl delays this result too.
         if (db.Exists())
            sb.AppendLine(StringTable.ReadInternedString(70424));
         else
            sb.AppendLine(StringTable.ReadInternedString(70485));

         textBoxX1.Text = sb.ToString();
      }

      #endregion

      #region Methods

      #region Methods
      /// <summary>
      /// The db and alertService field initializers have already run when this body executes, so
      /// both objects exist before any control is built.
      /// </summary>
      public Diagnostics()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Runs curl with the given argument string and returns everything it writes to stdout. It
      /// blocks the UI thread until curl closes its output. Any failure to start it, such as curl
      /// missing from PATH, yields an empty string rather than an exception. Stderr is redirected,
      /// so curl's error text never reaches the result.
      /// </summary>
      private String getCURLResult(string url)
      {
         try
         {
            // The whole argument string goes to curl as one command line, which the started
            // process splits into arguments.
            ProcessStartInfo startInfo = new ProcessStartInfo("curl", url);
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            // Redirecting stdout and stderr requires UseShellExecute to be false; with it true,
            // Start throws, and the catch below would turn that into an empty result.
            startInfo.UseShellExecute = false;
            ProcessStartInfo info = startInfo;
            Process process = new Process();
            process.StartInfo = info;

            process.Start();
            // Stderr is drained asynchronously with no handler attached, so its lines are read and
            // dropped. This keeps a full stderr pipe from stalling curl while stdout is read.
            process.BeginErrorReadLine();
            // The exit code is not checked. A failed request returns whatever curl wrote to
            // stdout, possibly nothing.
            return process.StandardOutput.ReadToEnd();
         }
         catch
         {
            return string.Empty;
         }
      }

      /// <summary>
      /// Public method that writes straight to textBoxX1, so it must run on the form's UI thread
      /// like the click handlers.
      /// </summary>
      public void DisplayIPv4NetworkInterfaces()
      {
         var sb = new StringBuilder();

         // Both snapshots are read once; interfaces that change while the text is built are not
         // re-read.
         NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
         IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();

         sb.AppendLine();
         sb.AppendLine("Method: NetworkInterface.GetAllNetworkInterfaces + GetIPGlobalProperties()");
         sb.AppendLine();
         sb.AppendLine($"Host Name: {properties.HostName} Domain Name: {properties.DomainName}");
         sb.AppendLine();

         foreach (NetworkInterface n in nics)
         {
            // Interfaces without IPv4 support are skipped entirely, with not even their name
            // listed.
            if (n.Supports(NetworkInterfaceComponent.IPv4))
            {
               // This one adapter name is always left out of the list; the match is exact and
               // case-sensitive, so a renamed adapter is listed again.
               if (n.Name != "Local Area Connection* 12")
               {
                  sb.AppendLine(n.Name);
                  // The underline is as long as the adapter name, e.g. "Ethernet" (8 chars) gets 8
                  // repeated characters.
                  sb.AppendLine(string.Empty.PadRight(n.Name.Length, (char)ResourceReader.ReadInt32(11500)));

                  // One property snapshot per interface serves the IPv4 details, addresses,
                  // gateways and DNS lists below.
                  IPInterfaceProperties properties2 = n.GetIPProperties();
                  IPv4InterfaceProperties v4 = properties2.GetIPv4Properties();

                  // An interface can report IPv4 support and still return null IPv4 properties; it
                  // then gets only this line, without gateways or DNS.
                  if (v4 == null)
                  {
                     sb.AppendLine($" No IPv4 Address");
                     sb.AppendLine();
                  }
                  else
                  {
                     // The value printed as INDEX is the interface index from the IPv4 properties.
                     int status = v4.Index;
                     sb.AppendLine($" INDEX            : {status.ToString()}");

                     int mtu = v4.Mtu;
                     sb.AppendLine($" MTU              : {mtu.ToString()}");

                     bool b = v4.UsesWins;
                     sb.AppendLine($" Wins               : {b.ToString()}");

                     b = v4.IsDhcpEnabled;
                     sb.AppendLine($" DHCP               : {b.ToString()}");

                     b = v4.IsForwardingEnabled;
                     sb.AppendLine($" IPv4 Forwarding    : {b.ToString()}");

                     b = v4.IsAutomaticPrivateAddressingEnabled;
                     sb.AppendLine(StringTable.ReadInternedString(71277) + b.ToString());

                     sb.AppendLine();
                     foreach (UnicastIPAddressInformation info in properties2.UnicastAddresses)
                     {
                        // Only DHCP-assigned addresses on interfaces that are Up are printed.
                        // Static, link-local or manual addresses never appear, and a down
                        // interface lists no addresses but still shows its gateways and DNS
                        // servers.
                        if (n.OperationalStatus == OperationalStatus.Up)
                        {
                           if (info.PrefixOrigin == PrefixOrigin.Dhcp)
                           {
                              sb.AppendLine($"   Address: {info.Address.ToString()}");
                           }
                        }
                     }

                     GatewayIPAddressInformationCollection address2 = properties2.GatewayAddresses;
                     // With no gateways, nothing is printed, not even a heading.
                     if (address2.Count > 0)
                     {
                        // Each gateway gets its own line, in the order the collection returns
                        // them.
                        foreach (GatewayIPAddressInformation c in address2)
                           sb.AppendLine($"   Gateway IP Address: {c.Address.ToString()}");

                     }

                     IPAddressCollection dns = properties2.DnsAddresses;
                     if (dns.Count > 0)
                     {
                        // DNS servers are numbered from 1 in the order the OS reports them.
                        int count = 0;
                        foreach (IPAddress address in dns)
                        {
                           count += 1;
                           sb.AppendLine($" DNS Servers:{count.ToString()}: {address.ToString()}");
                        }
                     }
                  }
               }
            }
         }

         // Replaces, rather than appends to, whatever an earlier button left in the box.
         textBoxX1.Text = sb.ToString();

      }

      /// <summary>
      /// Frees designer components before the base form releases its handles.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }
      #endregion

      #region GUI

      /// <summary>
      /// Creates and configures all controls while layout is suspended, then resumes it at the end.
      /// Children are added to their parent panels before the form adds its top-level controls. The
      /// grid's BeginInit and EndInit bracket its column and style setup. Click is wired only for
      /// btnM6, btnIPAddress, btnLogging and btnTimings. checkInternetAccess, latestVersion and
      /// updateButton get no handler here.
      /// </summary>
      private void InitializeComponent()
      {
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Diagnostics));
         this.textBoxX1 = new DevComponents.DotNetBar.Controls.RichTextBoxEx();
         this.panelEx1 = new PanelEx();
         this.grpResults = new PanelEx();
         this.panelEx2 = new PanelEx();
         this.label4 = new LabelX();
         this.FirearmOffset = new LabelX();
         this.EmployersOnline = new LabelX();
         this.EOTimeZone = new LabelX();
         this.ClientServicesUTC = new LabelX();
         this.BrowserPortalUTC = new LabelX();
         this.label1 = new LabelX();
         this.label2 = new LabelX();
         this.checkInternetAccess = new ButtonX();
         this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
         this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.dataGridViewCheckBoxXColumn1 = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
         this.btnM6 = new ButtonX();
         this.btnIPAddress = new ButtonX();
         this.btnLogging = new ButtonX();
         this.btnTimings = new ButtonX();
         this.latestVersion = new ButtonX();
         this.updateButton = new ButtonX();
         this.panelEx1.SuspendLayout();
         this.grpResults.SuspendLayout();
         this.panelEx2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
         this.SuspendLayout();
         // 
         // textBoxX1
         // 
         this.textBoxX1.BackColorRichTextBox = System.Drawing.Color.White;
         this.textBoxX1.BackgroundStyle.Class = StringTable.ReadInternedString(71600);
         this.textBoxX1.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(11556);
         this.textBoxX1.Dock = (System.Windows.Forms.DockStyle)ResourceReader.ReadInt32(11560);
         this.textBoxX1.Font = new System.Drawing.Font(StringTable.ReadInternedString(71635), ResourceReader.ReadSingle(11564), (System.Drawing.FontStyle)ResourceReader.ReadInt32(11568), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(11572), (byte)ResourceReader.ReadInt32(11576));
         this.textBoxX1.ForeColor = System.Drawing.Color.Black;
         this.textBoxX1.Location = new System.Drawing.Point(ResourceReader.ReadInt32(11580), ResourceReader.ReadInt32(11584));
         this.textBoxX1.Name = StringTable.ReadInternedString(71658);
         this.textBoxX1.Rtf = StringTable.ReadInternedString(71695);
         this.textBoxX1.Size = new System.Drawing.Size(ResourceReader.ReadInt32(11588), ResourceReader.ReadInt32(11592));
         this.textBoxX1.TabIndex = ResourceReader.ReadInt32(11596);
         // 
         // panelEx1
         // 
         this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
         this.panelEx1.ColorSchemeStyle = (eDotNetBarStyle)ResourceReader.ReadInt32(11600);
         this.panelEx1.Controls.Add(this.textBoxX1);
         this.panelEx1.Controls.Add(this.grpResults);
         this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
         this.panelEx1.Location = new System.Drawing.Point(ResourceReader.ReadInt32(11604), ResourceReader.ReadInt32(11608));
         this.panelEx1.Name = StringTable.ReadInternedString(72029);
         this.panelEx1.Size = new System.Drawing.Size(ResourceReader.ReadInt32(11612), ResourceReader.ReadInt32(11616));
         this.panelEx1.Style.Alignment = (System.Drawing.StringAlignment)ResourceReader.ReadInt32(11620);
         this.panelEx1.Style.BackColor1.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(11624);
         this.panelEx1.Style.BackColor2.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(11628);
         this.panelEx1.Style.Border = (eBorderType)ResourceReader.ReadInt32(11632);
         this.panelEx1.Style.BorderColor.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(11636);
         this.panelEx1.Style.ForeColor.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(11640);
         this.panelEx1.Style.GradientAngle = ResourceReader.ReadInt32(11644);
         this.panelEx1.TabIndex = ResourceReader.ReadInt32(11648);
         // 
         // grpResults
         // 
         this.grpResults.CanvasColor = System.Drawing.SystemColors.Control;
         this.grpResults.ColorSchemeStyle = (eDotNetBarStyle)ResourceReader.ReadInt32(11652);
         this.grpResults.Controls.Add(this.panelEx2);
         this.grpResults.Controls.Add(this.dataGridViewX1);
         this.grpResults.DisabledBackColor = System.Drawing.Color.Empty;
         this.grpResults.Location = new System.Drawing.Point(ResourceReader.ReadInt32(11656), ResourceReader.ReadInt32(11660));
         this.grpResults.Name = StringTable.ReadInternedString(72054);
         this.grpResults.Size = new System.Drawing.Size(ResourceReader.ReadInt32(11664), ResourceReader.ReadInt32(11668));
         this.grpResults.Style.Alignment = (System.Drawing.StringAlignment)ResourceReader.ReadInt32(11672);
         this.grpResults.Style.BackColor1.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(11676);
         this.grpResults.Style.BackColor2.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(11680);
         this.grpResults.Style.Border = (eBorderType)ResourceReader.ReadInt32(11684);
         this.grpResults.Style.BorderColor.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(11688);
         this.grpResults.Style.ForeColor.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(11692);
         this.grpResults.Style.GradientAngle = ResourceReader.ReadInt32(11696);
         this.grpResults.TabIndex = ResourceReader.ReadInt32(11700);
         // 
         // panelEx2
         // 
         this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
         this.panelEx2.ColorSchemeStyle = (eDotNetBarStyle)ResourceReader.ReadInt32(11704);
         this.panelEx2.Controls.Add(this.label4);
         this.panelEx2.Controls.Add(this.FirearmOffset);
         this.panelEx2.Controls.Add(this.EmployersOnline);
         this.panelEx2.Controls.Add(this.EOTimeZone);
         this.panelEx2.Controls.Add(this.ClientServicesUTC);
         this.panelEx2.Controls.Add(this.BrowserPortalUTC);
         this.panelEx2.Controls.Add(this.label1);
         this.panelEx2.Controls.Add(this.label2);
         this.panelEx2.Controls.Add(this.checkInternetAccess);
         this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
         this.panelEx2.Dock = (System.Windows.Forms.DockStyle)ResourceReader.ReadInt32(11708);
         this.panelEx2.Location = new System.Drawing.Point(ResourceReader.ReadInt32(11712), ResourceReader.ReadInt32(11716));
         this.panelEx2.Name = StringTable.ReadInternedString(72085);
         this.panelEx2.Size = new System.Drawing.Size(ResourceReader.ReadInt32(11720), ResourceReader.ReadInt32(11724));
         this.panelEx2.Style.Alignment = (System.Drawing.StringAlignment)ResourceReader.ReadInt32(11728);
         this.panelEx2.Style.BackColor1.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(11732);
         this.panelEx2.Style.BackColor2.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(11736);
         this.panelEx2.Style.Border = (eBorderType)ResourceReader.ReadInt32(11740);
         this.panelEx2.Style.BorderColor.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(11744);
         this.panelEx2.Style.ForeColor.ColorSchemePart = (eColorSchemePart)ResourceReader.ReadInt32(11748);
         this.panelEx2.Style.GradientAngle = ResourceReader.ReadInt32(11752);
         this.panelEx2.TabIndex = ResourceReader.ReadInt32(11756);
         // 
         // label4
         // 
         this.label4.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(11760);
         this.label4.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(11764);
         this.label4.Location = new System.Drawing.Point(ResourceReader.ReadInt32(11768), ResourceReader.ReadInt32(11772));
         this.label4.Name = StringTable.ReadInternedString(72130);
         this.label4.Size = new System.Drawing.Size(ResourceReader.ReadInt32(11776), ResourceReader.ReadInt32(11780));
         this.label4.TabIndex = ResourceReader.ReadInt32(11784);
         this.label4.Text = StringTable.ReadInternedString(72181);
         // 
         // FirearmOffset
         // 
         this.FirearmOffset.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(11788);
         this.FirearmOffset.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(11792);
         this.FirearmOffset.Location = new System.Drawing.Point(ResourceReader.ReadInt32(11796), ResourceReader.ReadInt32(11800));
         this.FirearmOffset.Name = StringTable.ReadInternedString(72184);
         this.FirearmOffset.Size = new System.Drawing.Size(ResourceReader.ReadInt32(11804), ResourceReader.ReadInt32(11808));
         this.FirearmOffset.TabIndex = ResourceReader.ReadInt32(11812);
         this.FirearmOffset.Text = StringTable.ReadInternedString(72199);
         // 
         // EmployersOnline
         // 
         this.EmployersOnline.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(11816);
         this.EmployersOnline.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(11820);
         this.EmployersOnline.Location = new System.Drawing.Point(ResourceReader.ReadInt32(11824), ResourceReader.ReadInt32(11828));
         this.EmployersOnline.Name = StringTable.ReadInternedString(72246);
         this.EmployersOnline.Size = new System.Drawing.Size(ResourceReader.ReadInt32(11832), ResourceReader.ReadInt32(11836));
         this.EmployersOnline.TabIndex = ResourceReader.ReadInt32(11840);
         this.EmployersOnline.Text = StringTable.ReadInternedString(72181);
         // 
         // EOTimeZone
         // 
         this.EOTimeZone.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(11844);
         this.EOTimeZone.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(11848);
         this.EOTimeZone.Location = new System.Drawing.Point(ResourceReader.ReadInt32(11852), ResourceReader.ReadInt32(11856));
         this.EOTimeZone.Name = StringTable.ReadInternedString(72293);
         this.EOTimeZone.Size = new System.Drawing.Size(ResourceReader.ReadInt32(11860), ResourceReader.ReadInt32(11864));
         this.EOTimeZone.TabIndex = ResourceReader.ReadInt32(11868);
         this.EOTimeZone.Text = StringTable.ReadInternedString(72308);
         // 
         // ClientServicesUTC
         // 
         this.ClientServicesUTC.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(11872);
         this.ClientServicesUTC.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(11876);
         this.ClientServicesUTC.Location = new System.Drawing.Point(ResourceReader.ReadInt32(11880), ResourceReader.ReadInt32(11884));
         this.ClientServicesUTC.Name = StringTable.ReadInternedString(72351);
         this.ClientServicesUTC.Size = new System.Drawing.Size(ResourceReader.ReadInt32(11888), ResourceReader.ReadInt32(11892));
         this.ClientServicesUTC.TabIndex = ResourceReader.ReadInt32(11896);
         this.ClientServicesUTC.Text = StringTable.ReadInternedString(72181);
         // 
         // BrowserPortalUTC
         // 
         this.BrowserPortalUTC.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(11900);
         this.BrowserPortalUTC.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(11904);
         this.BrowserPortalUTC.Location = new System.Drawing.Point(ResourceReader.ReadInt32(11908), ResourceReader.ReadInt32(11912));
         this.BrowserPortalUTC.Name = StringTable.ReadInternedString(69912);
         this.BrowserPortalUTC.Size = new System.Drawing.Size(ResourceReader.ReadInt32(11916), ResourceReader.ReadInt32(11920));
         this.BrowserPortalUTC.TabIndex = ResourceReader.ReadInt32(11924);
         this.BrowserPortalUTC.Text = StringTable.ReadInternedString(72394);
         // 
         // label1
         // 
         this.label1.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(11928);
         this.label1.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(11932);
         this.label1.Location = new System.Drawing.Point(ResourceReader.ReadInt32(11936), ResourceReader.ReadInt32(11940));
         this.label1.Name = StringTable.ReadInternedString(72433);
         this.label1.Size = new System.Drawing.Size(ResourceReader.ReadInt32(11944), ResourceReader.ReadInt32(11948));
         this.label1.TabIndex = ResourceReader.ReadInt32(11952);
         this.label1.Text = StringTable.ReadInternedString(72181);
         // 
         // label2
         // 
         this.label2.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(11956);
         this.label2.BackgroundStyle.CornerType = (eCornerType)ResourceReader.ReadInt32(11960);
         this.label2.Location = new System.Drawing.Point(ResourceReader.ReadInt32(11964), ResourceReader.ReadInt32(11968));
         this.label2.Name = StringTable.ReadInternedString(52958);
         this.label2.Size = new System.Drawing.Size(ResourceReader.ReadInt32(11972), ResourceReader.ReadInt32(11976));
         this.label2.TabIndex = ResourceReader.ReadInt32(11980);
         this.label2.Text = StringTable.ReadInternedString(72454);
         // 
         // checkInternetAccess
         // 
         this.checkInternetAccess.AccessibleRole = (System.Windows.Forms.AccessibleRole)ResourceReader.ReadInt32(11984);
         this.checkInternetAccess.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(11988);
         this.checkInternetAccess.ColorTable = (eButtonColor)ResourceReader.ReadInt32(11992);
         this.checkInternetAccess.Location = new System.Drawing.Point(ResourceReader.ReadInt32(11996), ResourceReader.ReadInt32(12000));
         this.checkInternetAccess.Name = StringTable.ReadInternedString(72487);
         this.checkInternetAccess.Size = new System.Drawing.Size(ResourceReader.ReadInt32(12004), ResourceReader.ReadInt32(12008));
         this.checkInternetAccess.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(12012);
         this.checkInternetAccess.TabIndex = ResourceReader.ReadInt32(12016);
         this.checkInternetAccess.Text = StringTable.ReadInternedString(57942);
         // 
         // dataGridViewX1
         // 
         this.dataGridViewX1.AllowUserToAddRows = ResourceReader.ReadInt32(12020) != 0;
         dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(12024), ResourceReader.ReadInt32(12028), ResourceReader.ReadInt32(12032));
         this.dataGridViewX1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
         this.dataGridViewX1.AutoSizeColumnsMode = (System.Windows.Forms.DataGridViewAutoSizeColumnsMode)ResourceReader.ReadInt32(12036);
         this.dataGridViewX1.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
         dataGridViewCellStyle2.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceReader.ReadInt32(12040);
         dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
         dataGridViewCellStyle2.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(12044), (System.Drawing.FontStyle)ResourceReader.ReadInt32(12048), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(12052), (byte)ResourceReader.ReadInt32(12056));
         dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
         dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
         dataGridViewCellStyle2.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceReader.ReadInt32(12060);
         this.dataGridViewX1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
         this.dataGridViewX1.ColumnHeadersHeightSizeMode = (System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)ResourceReader.ReadInt32(12064);
         this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewCheckBoxXColumn1});
         dataGridViewCellStyle3.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceReader.ReadInt32(12092);
         dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
         dataGridViewCellStyle3.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(12096), (System.Drawing.FontStyle)ResourceReader.ReadInt32(12100), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(12104), (byte)ResourceReader.ReadInt32(12108));
         dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
         dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
         dataGridViewCellStyle3.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceReader.ReadInt32(12112);
         this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle3;
         this.dataGridViewX1.Dock = (System.Windows.Forms.DockStyle)ResourceReader.ReadInt32(12116);
         this.dataGridViewX1.EnableHeadersVisualStyles = ResourceReader.ReadInt32(12120) != 0;
         this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(12124), ResourceReader.ReadInt32(12128), ResourceReader.ReadInt32(12132));
         this.dataGridViewX1.HighlightSelectedColumnHeaders = ResourceReader.ReadInt32(12136) != 0;
         this.dataGridViewX1.Location = new System.Drawing.Point(ResourceReader.ReadInt32(12140), ResourceReader.ReadInt32(12144));
         this.dataGridViewX1.Name = StringTable.ReadInternedString(72520);
         dataGridViewCellStyle4.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceReader.ReadInt32(12148);
         dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
         dataGridViewCellStyle4.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(12152), (System.Drawing.FontStyle)ResourceReader.ReadInt32(12156), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(12160), (byte)ResourceReader.ReadInt32(12164));
         dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
         dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
         dataGridViewCellStyle4.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceReader.ReadInt32(12168);
         this.dataGridViewX1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
         this.dataGridViewX1.RowHeadersVisible = ResourceReader.ReadInt32(12172) != 0;
         this.dataGridViewX1.SelectionMode = (System.Windows.Forms.DataGridViewSelectionMode)ResourceReader.ReadInt32(12176);
         this.dataGridViewX1.Size = new System.Drawing.Size(ResourceReader.ReadInt32(12180), ResourceReader.ReadInt32(12184));
         this.dataGridViewX1.TabIndex = ResourceReader.ReadInt32(12188);
         this.dataGridViewX1.UseCustomBackgroundColor = ResourceReader.ReadInt32(12192) != 0;
         // 
         // dataGridViewTextBoxColumn1
         // 
         this.dataGridViewTextBoxColumn1.DataPropertyName = StringTable.ReadInternedString(68145);
         this.dataGridViewTextBoxColumn1.HeaderText = StringTable.ReadInternedString(68145);
         this.dataGridViewTextBoxColumn1.Name = StringTable.ReadInternedString(68145);
         this.dataGridViewTextBoxColumn1.Visible = ResourceReader.ReadInt32(12196) != 0;
         this.dataGridViewTextBoxColumn1.Width = ResourceReader.ReadInt32(12200);
         // 
         // dataGridViewTextBoxColumn2
         // 
         this.dataGridViewTextBoxColumn2.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceReader.ReadInt32(12204);
         this.dataGridViewTextBoxColumn2.DataPropertyName = StringTable.ReadInternedString(72565);
         this.dataGridViewTextBoxColumn2.FillWeight = ResourceReader.ReadSingle(12208);
         this.dataGridViewTextBoxColumn2.HeaderText = StringTable.ReadInternedString(72588);
         this.dataGridViewTextBoxColumn2.MinimumWidth = ResourceReader.ReadInt32(12212);
         this.dataGridViewTextBoxColumn2.Name = StringTable.ReadInternedString(72613);
         this.dataGridViewTextBoxColumn2.ReadOnly = ResourceReader.ReadInt32(12216) != 0;
         // 
         // dataGridViewTextBoxColumn3
         // 
         this.dataGridViewTextBoxColumn3.DataPropertyName = StringTable.ReadInternedString(72638);
         this.dataGridViewTextBoxColumn3.FillWeight = ResourceReader.ReadSingle(12220);
         this.dataGridViewTextBoxColumn3.HeaderText = StringTable.ReadInternedString(72657);
         this.dataGridViewTextBoxColumn3.MinimumWidth = ResourceReader.ReadInt32(12224);
         this.dataGridViewTextBoxColumn3.Name = StringTable.ReadInternedString(72678);
         this.dataGridViewTextBoxColumn3.ReadOnly = ResourceReader.ReadInt32(12228) != 0;
         this.dataGridViewTextBoxColumn3.Width = ResourceReader.ReadInt32(12232);
         // 
         // dataGridViewTextBoxColumn4
         // 
         this.dataGridViewTextBoxColumn4.DataPropertyName = StringTable.ReadInternedString(72699);
         this.dataGridViewTextBoxColumn4.FillWeight = ResourceReader.ReadSingle(12236);
         this.dataGridViewTextBoxColumn4.HeaderText = StringTable.ReadInternedString(72734);
         this.dataGridViewTextBoxColumn4.MinimumWidth = ResourceReader.ReadInt32(12240);
         this.dataGridViewTextBoxColumn4.Name = StringTable.ReadInternedString(72751);
         this.dataGridViewTextBoxColumn4.ReadOnly = ResourceReader.ReadInt32(12244) != 0;
         this.dataGridViewTextBoxColumn4.Width = ResourceReader.ReadInt32(12248);
         // 
         // dataGridViewCheckBoxXColumn1
         // 
         this.dataGridViewCheckBoxXColumn1.Checked = ResourceReader.ReadInt32(12252) != 0;
         this.dataGridViewCheckBoxXColumn1.CheckState = (System.Windows.Forms.CheckState)ResourceReader.ReadInt32(12256);
         this.dataGridViewCheckBoxXColumn1.CheckValue = null;
         this.dataGridViewCheckBoxXColumn1.DataPropertyName = StringTable.ReadInternedString(72788);
         this.dataGridViewCheckBoxXColumn1.FillWeight = ResourceReader.ReadSingle(12260);
         this.dataGridViewCheckBoxXColumn1.HeaderText = "";
         this.dataGridViewCheckBoxXColumn1.Name = StringTable.ReadInternedString(72788);
         this.dataGridViewCheckBoxXColumn1.Resizable = (System.Windows.Forms.DataGridViewTriState)ResourceReader.ReadInt32(12264);
         this.dataGridViewCheckBoxXColumn1.Width = ResourceReader.ReadInt32(12268);
         // 
         // btnM6
         // 
         this.btnM6.AccessibleRole = (System.Windows.Forms.AccessibleRole)ResourceReader.ReadInt32(12272);
         this.btnM6.AutoSize = ResourceReader.ReadInt32(12276) != 0;
         this.btnM6.ColorTable = (eButtonColor)ResourceReader.ReadInt32(12280);
         this.btnM6.Location = new System.Drawing.Point(ResourceReader.ReadInt32(12284), ResourceReader.ReadInt32(12288));
         this.btnM6.Name = StringTable.ReadInternedString(72809);
         this.btnM6.Size = new System.Drawing.Size(ResourceReader.ReadInt32(12292), ResourceReader.ReadInt32(12296));
         this.btnM6.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(12300);
         this.btnM6.TabIndex = ResourceReader.ReadInt32(12304);
         this.btnM6.Text = StringTable.ReadInternedString(72838);
         this.btnM6.Click += new System.EventHandler(this.btnM6_Click);
         // 
         // btnIPAddress
         // 
         this.btnIPAddress.AccessibleRole = (System.Windows.Forms.AccessibleRole)ResourceReader.ReadInt32(12308);
         this.btnIPAddress.AutoSize = ResourceReader.ReadInt32(12312) != 0;
         this.btnIPAddress.ColorTable = (eButtonColor)ResourceReader.ReadInt32(12316);
         this.btnIPAddress.Location = new System.Drawing.Point(ResourceReader.ReadInt32(12320), ResourceReader.ReadInt32(12324));
         this.btnIPAddress.Name = StringTable.ReadInternedString(72855);
         this.btnIPAddress.Size = new System.Drawing.Size(ResourceReader.ReadInt32(12328), ResourceReader.ReadInt32(12332));
         this.btnIPAddress.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(12336);
         this.btnIPAddress.TabIndex = ResourceReader.ReadInt32(12340);
         this.btnIPAddress.Text = StringTable.ReadInternedString(72888);
         this.btnIPAddress.Click += new System.EventHandler(this.btnIPAddress_Click);
         // 
         // btnLogging
         // 
         this.btnLogging.AccessibleRole = (System.Windows.Forms.AccessibleRole)ResourceReader.ReadInt32(12344);
         this.btnLogging.AutoSize = ResourceReader.ReadInt32(12348) != 0;
         this.btnLogging.ColorTable = (eButtonColor)ResourceReader.ReadInt32(12352);
         this.btnLogging.Location = new System.Drawing.Point(ResourceReader.ReadInt32(12356), ResourceReader.ReadInt32(12360));
         this.btnLogging.Name = StringTable.ReadInternedString(72909);
         this.btnLogging.Size = new System.Drawing.Size(ResourceReader.ReadInt32(12364), ResourceReader.ReadInt32(12368));
         this.btnLogging.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(12372);
         this.btnLogging.TabIndex = ResourceReader.ReadInt32(12376);
         this.btnLogging.Text = StringTable.ReadInternedString(72944);
         this.btnLogging.Click += new System.EventHandler(this.btnLogging_Click);
         // 
         // btnTimings
         // 
         this.btnTimings.AccessibleRole = (System.Windows.Forms.AccessibleRole)ResourceReader.ReadInt32(12380);
         this.btnTimings.AutoSize = ResourceReader.ReadInt32(12384) != 0;
         this.btnTimings.ColorTable = (eButtonColor)ResourceReader.ReadInt32(12388);
         this.btnTimings.Location = new System.Drawing.Point(ResourceReader.ReadInt32(12392), ResourceReader.ReadInt32(12396));
         this.btnTimings.Name = StringTable.ReadInternedString(72969);
         this.btnTimings.Size = new System.Drawing.Size(ResourceReader.ReadInt32(12400), ResourceReader.ReadInt32(12404));
         this.btnTimings.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(12408);
         this.btnTimings.TabIndex = ResourceReader.ReadInt32(12412);
         this.btnTimings.Text = StringTable.ReadInternedString(72998);
         this.btnTimings.Click += new System.EventHandler(this.btnTimings_Click);
         // 
         // latestVersion
         // 
         this.latestVersion.AccessibleRole = (System.Windows.Forms.AccessibleRole)ResourceReader.ReadInt32(12416);
         this.latestVersion.AutoSize = ResourceReader.ReadInt32(12420) != 0;
         this.latestVersion.ColorTable = (eButtonColor)ResourceReader.ReadInt32(12424);
         this.latestVersion.Location = new System.Drawing.Point(ResourceReader.ReadInt32(12428), ResourceReader.ReadInt32(12432));
         this.latestVersion.Name = StringTable.ReadInternedString(73033);
         this.latestVersion.Size = new System.Drawing.Size(ResourceReader.ReadInt32(12436), ResourceReader.ReadInt32(12440));
         this.latestVersion.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(12444);
         this.latestVersion.TabIndex = ResourceReader.ReadInt32(12448);
         this.latestVersion.Text = StringTable.ReadInternedString(73074);
         this.latestVersion.Visible = ResourceReader.ReadInt32(12452) != 0;
         // 
         // updateButton
         // 
         this.updateButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)ResourceReader.ReadInt32(12456);
         this.updateButton.AutoSize = ResourceReader.ReadInt32(12460) != 0;
         this.updateButton.ColorTable = (eButtonColor)ResourceReader.ReadInt32(12464);
         this.updateButton.Location = new System.Drawing.Point(ResourceReader.ReadInt32(12468), ResourceReader.ReadInt32(12472));
         this.updateButton.Name = StringTable.ReadInternedString(73105);
         this.updateButton.Size = new System.Drawing.Size(ResourceReader.ReadInt32(12476), ResourceReader.ReadInt32(12480));
         this.updateButton.Style = (eDotNetBarStyle)ResourceReader.ReadInt32(12484);
         this.updateButton.TabIndex = ResourceReader.ReadInt32(12488);
         this.updateButton.Text = StringTable.ReadInternedString(73140);
         this.updateButton.Tooltip = StringTable.ReadInternedString(73173);
         this.updateButton.Visible = ResourceReader.ReadInt32(12492) != 0;
         // 
         // Diagnostics
         // 
         this.ClientSize = new System.Drawing.Size(ResourceReader.ReadInt32(12496), ResourceReader.ReadInt32(12500));
         this.Controls.Add(this.updateButton);
         this.Controls.Add(this.latestVersion);
         this.Controls.Add(this.btnTimings);
         this.Controls.Add(this.btnLogging);
         this.Controls.Add(this.btnIPAddress);
         this.Controls.Add(this.btnM6);
         this.Controls.Add(this.panelEx1);
         this.DoubleBuffered = ResourceReader.ReadInt32(12504) != 0;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ReadInternedString(52645))));
         this.MaximizeBox = ResourceReader.ReadInt32(12508) != 0;
         this.MinimizeBox = ResourceReader.ReadInt32(12512) != 0;
         this.Name = StringTable.ReadInternedString(73246);
         this.ShowInTaskbar = ResourceReader.ReadInt32(12516) != 0;
         this.StartPosition = (System.Windows.Forms.FormStartPosition)ResourceReader.ReadInt32(12520);
         this.Text = StringTable.ReadInternedString(73269);
         this.panelEx1.ResumeLayout(ResourceReader.ReadInt32(12524) != 0);
         this.grpResults.ResumeLayout(ResourceReader.ReadInt32(12528) != 0);
         this.panelEx2.ResumeLayout(ResourceReader.ReadInt32(12532) != 0);
         ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
         this.ResumeLayout(ResourceReader.ReadInt32(12536) != 0);
         this.PerformLayout();
      }

      /// <summary>
      /// InitializeComponent never assigns this field, so it stays null and Dispose skips its
      /// Dispose call.
      /// </summary>
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// The single output target that every report handler overwrites.
      /// </summary>
      private DevComponents.DotNetBar.Controls.RichTextBoxEx textBoxX1;
      private PanelEx panelEx1;
      private ButtonX btnM6;
      private ButtonX btnIPAddress;
      private ButtonX btnLogging;
      private ButtonX btnTimings;
      private PanelEx grpResults;
      /// <summary>
      /// Its five columns carry DataPropertyName values, so they take row values from a bound
      /// source's properties, and no shown code sets a source.
      /// </summary>
      private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
      private ButtonX latestVersion;
      private PanelEx panelEx2;
      private ButtonX checkInternetAccess;
      private ButtonX updateButton;
      private LabelX label4;
      private LabelX FirearmOffset;
      private LabelX EmployersOnline;
      private LabelX EOTimeZone;
      private LabelX ClientServicesUTC;
      private LabelX BrowserPortalUTC;
      private LabelX label1;
      private LabelX label2;
      private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
      private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
      private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
      private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
      private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn dataGridViewCheckBoxXColumn1;

      #endregion
      #endregion
   }
}
