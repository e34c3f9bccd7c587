/*
 * Finds SQL Server instances on the network and saves the one the user chooses as the program's
 * connection string. When the form is shown, a background worker runs the network search and fills
 * the list box on the UI thread. If nothing is listed, a panel appears where a server name can be
 * typed, tested with Setup and saved with Import. Double-clicking a listed server or pressing
 * Import runs SaveConnection and then DB_Run, so the machine registration goes to the newly saved
 * server. Callers can read the chosen server from Server and success or failure from DBWOK once
 * the dialog closes.
 */
using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using TelvoLio.Core.Utility;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.Core.UI
{
    /// <summary>
    /// A modal waiting dialog whose search, choice and save steps all run from event handlers wired
    /// in InitializeComponent.
    /// </summary>
    public class DBWaiting : OfficeForm
    {
        /// <summary>
        /// Set only just before SaveConnection, from either the selected list entry or the
        /// formatted textbox text.
        /// </summary>
        public string Server;

        /// <summary>
        /// Reports success to whoever opened the dialog; it stays true on every path that closes
        /// the dialog without an exception.
        /// </summary>
        public bool DBWOK;

        private System.ComponentModel.IContainer components;
        private LabelX labelX1;
        private CircularProgress circularProgress1;
        private LabelX labelX2;
        public ListBox listBoxServers;
        private LabelX labelX3;
        private System.Windows.Forms.Timer timer1;
        private PanelEx panelEx1;
        private ButtonX buttonSetup;
        private TextBoxX textBoxServer;
        private LabelX labelX8;
        private LabelX labelX9;
        private LabelX labelX10;
        private ButtonX buttonRetry;
        private ButtonX buttonImport;
        private BackgroundWorker bw;
        public ButtonX buttonCancel;

        public DBWaiting()
        { 
            // DBWOK starts true and is set false only on cancel, on a failed search, or when
            // saving the chosen server throws.
            this.DBWOK = true;
            
            InitializeComponent();

            FFLMsgbox.ResetMsgbox(this, LogoElements.MediumLogo(this));
        }
        private void DBWaiting_Load(object sender, EventArgs e)
        {
            // The spinner runs from Load until the worker's invoked block stops and hides it.
            this.circularProgress1.IsRunning = true;
        }
        private void DBWaiting_Shown(object sender, EventArgs e)
        {
            // Shown is raised the first time the form is displayed, so the search starts once per
            // dialog instance.
            this.bw.RunWorkerAsync();

            // The Shown handler pumps messages until the worker ends, so it returns only after the
            // server search has finished or failed.
            while (this.bw.IsBusy)
            {
                // Pumping messages here is required: the worker's Invoke calls need the UI thread,
                // and a plain blocking wait would deadlock them.
                Application.DoEvents();
            }
        }
        private void ListBoxServers_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is null when nothing is selected. ToString then throws, and the
                // catch shows the toast, sets DBWOK false and closes.
                Server = this.listBoxServers.SelectedItem.ToString();

                // Saving must come before DB_Run, which works against the saved connection.
                SaveConnection();

                DB_Run();

                // Closing here leaves DBWOK true, as the constructor set it.
                this.Close();
            }
            catch
            {
                ShowToast("Please sellect an available server from the list.", Color.Firebrick);

                this.DBWOK = false;
                this.Close();
            }
        }
        private void SaveConnection()
        {
            var sConnectionBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder();
            // For a listed server, Server is the whole displayed entry, so that text becomes the
            // DataSource unchanged.
            sConnectionBuilder.DataSource = Server;
            // The saved connection always targets master, whichever database the server holds.
            sConnectionBuilder.InitialCatalog = "master";
            sConnectionBuilder.ApplicationName = StringResources.GetString(54775);

            Configuration myconfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The entry must already exist in the exe's config file. Otherwise the indexer returns
            // null and the assignment throws, which the callers' catch turns into DBWOK false.
            myconfig.ConnectionStrings.ConnectionStrings["TelvoLio.Properties.Settings.telvolioConnectionString"].ConnectionString = sConnectionBuilder.ConnectionString;
            // With ConfigurationSaveMode.Modified only changed sections are written, so ForceSave
            // makes sure connectionStrings is written.
            myconfig.GetSection("connectionStrings").SectionInformation.ForceSave = true;
            myconfig.Save(ConfigurationSaveMode.Modified);
            // Without the refresh, ConfigurationManager keeps serving the cached connection string
            // to later readers in this process.
            ConfigurationManager.RefreshSection("connectionStrings");
        }
        private void ShowToast(string message, Color backColor)
        {
            ToastNotification.ToastBackColor = backColor;
            ToastNotification.ToastForeColor = Color.White;
            ToastNotification.CustomGlowColor = Color.Gray;
            ToastNotification.ToastFont = new Font(StringResources.GetString(292063), 11F);
            ToastNotification.Show(this, message, 3000, eToastPosition.MiddleCenter);
        }
        private void DB_Run()
        {
            var dA = new DataAccess();
            // The finally block disposes the DataAccess even when the lookup or insert throws, and
            // the exception still reaches the caller's catch.
            try
            {
                // A workstation row is written only when the lookup for this machine name returns
                // null or empty, so repeated runs do not add duplicates.
                if (string.IsNullOrEmpty(dA.GetMachineSetting(Environment.MachineName, StringResources.GetString(632))))
                {
                    var mSet = new TelvoLio.Models.MachineSetting_Model();
                    mSet.machine_id = Environment.MachineName;
                    mSet.setting = StringResources.GetString(632);
                    // The value may be an empty string when GetMacAddress finds no suitable
                    // adapter.
                    mSet.setting_value = GetMacAddress();

                    dA.InsertMachineSetting(mSet);
                }
            }
            finally
            {
                if (dA != null)
                {
                    dA.Dispose();
                }
            }
        }

        private string GetMacAddress()
        {
            string PhysicalAddress = string.Empty;

            // The address of the first operational non-loopback adapter is used; when none is
            // found, an empty string is returned.
            object regCardAddress = null;
            foreach (var nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                // The byte-length test skips adapters that report no hardware address even though
                // they are up.
                if (nic.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback
                    && nic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up
                    && nic.GetPhysicalAddress().GetAddressBytes().Length > 0)
                {
                    regCardAddress = nic.GetPhysicalAddress();
                    break;
                }
            }
            if (regCardAddress != null)
            {
                // PhysicalAddress.ToString gives the bytes as hex digits without separators: bytes
                // 00-1A-2B-3C-4D-5E become "001A2B3C4D5E".
                PhysicalAddress = regCardAddress.ToString();
            }

            return PhysicalAddress;
        }
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Cancel sits inside panelEx1, so it can be reached only after the search lists no
            // server.
            this.DBWOK = false;
            this.Close();
        }
        private void ButtonSetup_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.textBoxServer.Text))
            {
                // The typed name is placed between two resource strings to form the test
                // connection string, and the timeout below replaces any timeout that text sets.
                var sConnectionBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder(StringResources.GetString(292167) + this.textBoxServer.Text + StringResources.GetString(292192));
                // A five-second timeout keeps the test of a typed server from blocking the UI for
                // the default wait.
                sConnectionBuilder.ConnectTimeout = 5;

                try
                {
                    // The connection is only opened and disposed, as a reachability test. The
                    // typed server is not saved until Import is pressed.
                    using (var sConnection = new SqlConnection(sConnectionBuilder.ToString()))
                    {
                        sConnection.Open();
                    }

                    // DB_Run reads the saved connection settings, not the server just tested, so
                    // this registration goes to whichever server was saved last.
                    DB_Run();

                    ShowToast(StringResources.GetString(292328), Color.SeaGreen);

                    // Import and Retry are enabled only after a successful test. Any failure,
                    // including in DB_Run, disables them again.
                    this.buttonImport.Enabled = true;
                    this.buttonRetry.Enabled = true;
                }
                catch
                {
                    ShowToast(StringResources.GetString(292385), Color.Firebrick);

                    this.buttonImport.Enabled = false;
                    this.buttonRetry.Enabled = false;
                }
            }
            else
            {
                // With an empty textbox nothing is tested and the Import and Retry states stay as
                // they were.
                FFLMsgbox.Pass("Enter Security Password");
            }
        }
        private void ButtonRetry_Click(object sender, EventArgs e)
        {
            // Clearing and disabling both buttons means Import needs a new successful Setup test
            // before it can save anything.
            this.textBoxServer.Text = string.Empty;
            this.buttonImport.Enabled = false;
            this.buttonRetry.Enabled = false;
        }
        private void BW_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // SqlDataSourceEnumerator finds SQL Server instances on the local network, and
                // GetDataSources returns them as a DataTable with one row per instance.
                var sEnumerator = SqlDataSourceEnumerator.Instance;
                var sTable = sEnumerator.GetDataSources();

                // GetDataSources runs on the worker thread. The list box and progress controls are
                // touched only inside Invoke, on the UI thread.
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                                {
                                    foreach (System.Data.DataRow item in sTable.Rows)
                                    {
                                        // Only rows where one resource-named column equals a
                                        // resource value are listed. Each entry joins two columns
                                        // with a resource separator.
                                        if (item[StringResources.GetString(287863)].ToString() == StringResources.GetString(287888))
                                        {
                                            this.listBoxServers.Items.Add(item[StringResources.GetString(287842)].ToString() + StringResources.GetString(228675) + item[StringResources.GetString(287863)].ToString());
                                        }
                                    }

                                    this.listBoxServers.Visible = true;
                                    this.circularProgress1.IsRunning = false;
                                    this.circularProgress1.Visible = false;

                                    // When the search finds no listed server, the list is replaced
                                    // by the panel where a server name can be typed and tested.
                                    if (this.listBoxServers.Items.Count == 0)
                                    {
                                        // The panel takes the same location as the list box, so
                                        // hiding the list and both labels leaves only the
                                        // manual-entry controls in view.
                                        this.panelEx1.Visible = true;
                                        this.listBoxServers.Visible = false;
                                        this.labelX1.Visible = false;
                                        this.labelX2.Visible = false;
                                    }
                                }
                    )
                );
            }
            catch
            {
                // Any failure in the search, whether in GetDataSources or in the invoked block,
                // reports DBWOK false and closes the dialog.
                this.DBWOK = false;
                // Close must be invoked on the UI thread because this catch runs on the worker
                // thread.
                this.Invoke(new System.Windows.Forms.MethodInvoker(this.Close));
            }
        }
        private void ButtonImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The saved server name is the textbox text after GetFormatIntlTelephone. The
                // textbox forces upper case and at most 100 characters.
                Server = this.textBoxServer.Text.GetFormatIntlTelephone("");

                // Import saves only a server that passed the Setup test, because Import is enabled
                // only after that test succeeds.
                SaveConnection();

                DB_Run();

                this.Close();
            }
            catch
            {
                ShowToast("Please sellect an available server from the list.", Color.Firebrick);

                this.DBWOK = false;
                this.Close();
            }
        }
        private void BW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }
        /// <summary>
        /// The components container holds timer1, which is disposed together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The list box and panelEx1 share one location and both start hidden, and only one of them
        /// is ever shown. Import and Retry start disabled, and the form has no control box, so it
        /// closes only through the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBWaiting));
            this.labelX1 = new LabelX();
            this.circularProgress1 = new CircularProgress();
            this.labelX2 = new LabelX();
            this.listBoxServers = new ListBox();
            this.labelX3 = new LabelX();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelEx1 = new PanelEx();
            this.buttonCancel = new ButtonX();
            this.buttonRetry = new ButtonX();
            this.buttonImport = new ButtonX();
            this.buttonSetup = new ButtonX();
            this.textBoxServer = new TextBoxX();
            this.labelX8 = new LabelX();
            this.labelX9 = new LabelX();
            this.labelX10 = new LabelX();
            this.bw = new BackgroundWorker();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Font = new Font(StringResources.GetString(132906), 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelX1.Location = new Point(12, 12);
            this.labelX1.Name = StringResources.GetString(292663);
            this.labelX1.Size = new Size(376, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = StringResources.GetString(292690);
            this.labelX1.TextAlignment = StringAlignment.Center;
            // 
            // circularProgress1
            // 
            this.circularProgress1.BackgroundStyle.CornerType = eCornerType.Square;
            this.circularProgress1.Location = new Point(160, 60);
            this.circularProgress1.Name = StringResources.GetString(291917);
            this.circularProgress1.ProgressColor = Color.DodgerBlue;
            this.circularProgress1.Size = new Size(80, 80);
            this.circularProgress1.SpokeBorderLight = Color.WhiteSmoke;
            this.circularProgress1.Style = eDotNetBarStyle.OfficeXP;
            this.circularProgress1.TabIndex = 1;
            this.circularProgress1.UseWaitCursor = true;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX2.Font = new Font(StringResources.GetString(132906), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelX2.Location = new Point(12, 150);
            this.labelX2.Name = StringResources.GetString(292769);
            this.labelX2.Size = new Size(376, 23);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = StringResources.GetString(292792);
            this.labelX2.TextAlignment = StringAlignment.Center;
            // 
            // listBoxServers
            // 
            this.listBoxServers.Font = new Font(StringResources.GetString(132906), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.listBoxServers.FormattingEnabled = true;
            this.listBoxServers.ItemHeight = 16;
            this.listBoxServers.Location = new Point(12, 41);
            this.listBoxServers.Name = StringResources.GetString(292831);
            this.listBoxServers.Size = new Size(376, 196);
            this.listBoxServers.TabIndex = 3;
            this.listBoxServers.Visible = false;
            this.listBoxServers.DoubleClick += new System.EventHandler(this.ListBoxServers_DoubleClick);
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX3.Font = new Font(StringResources.GetString(132906), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelX3.Location = new Point(12, 240);
            this.labelX3.Name = StringResources.GetString(133379);
            this.labelX3.Size = new Size(100, 15);
            this.labelX3.TabIndex = 4;
            this.labelX3.Text = StringResources.GetString(292860);
            this.labelX3.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.buttonCancel);
            this.panelEx1.Controls.Add(this.buttonRetry);
            this.panelEx1.Controls.Add(this.buttonImport);
            this.panelEx1.Controls.Add(this.buttonSetup);
            this.panelEx1.Controls.Add(this.textBoxServer);
            this.panelEx1.Controls.Add(this.labelX8);
            this.panelEx1.Controls.Add(this.labelX9);
            this.panelEx1.Controls.Add(this.labelX10);
            this.panelEx1.DisabledBackColor = Color.Empty;
            this.panelEx1.Location = new Point(12, 41);
            this.panelEx1.Name = StringResources.GetString(292899);
            this.panelEx1.Size = new Size(376, 207);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 5;
            this.panelEx1.Visible = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = AccessibleRole.PushButton;
            this.buttonCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonCancel.Location = new Point(254, 170);
            this.buttonCancel.Name = StringResources.GetString(133295);
            this.buttonCancel.Size = new Size(110, 28);
            this.buttonCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = StringResources.GetString(189853);
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // buttonRetry
            // 
            this.buttonRetry.AccessibleRole = AccessibleRole.PushButton;
            this.buttonRetry.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonRetry.Enabled = false;
            this.buttonRetry.Location = new Point(254, 70);
            this.buttonRetry.Name = StringResources.GetString(292926);
            this.buttonRetry.Size = new Size(110, 28);
            this.buttonRetry.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonRetry.TabIndex = 4;
            this.buttonRetry.Text = StringResources.GetString(292953);
            this.buttonRetry.Click += new System.EventHandler(this.ButtonRetry_Click);
            // 
            // buttonImport
            // 
            this.buttonImport.AccessibleRole = AccessibleRole.PushButton;
            this.buttonImport.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonImport.Enabled = false;
            this.buttonImport.Location = new Point(132, 70);
            this.buttonImport.Name = StringResources.GetString(184967);
            this.buttonImport.Size = new Size(110, 28);
            this.buttonImport.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonImport.TabIndex = 3;
            this.buttonImport.Text = StringResources.GetString(184992);
            this.buttonImport.Click += new System.EventHandler(this.ButtonImport_Click);
            // 
            // buttonSetup
            // 
            this.buttonSetup.AccessibleRole = AccessibleRole.PushButton;
            this.buttonSetup.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonSetup.Location = new Point(10, 70);
            this.buttonSetup.Name = StringResources.GetString(292968);
            this.buttonSetup.Size = new Size(110, 28);
            this.buttonSetup.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonSetup.TabIndex = 2;
            this.buttonSetup.Text = StringResources.GetString(293001);
            this.buttonSetup.Click += new System.EventHandler(this.ButtonSetup_Click);
            // 
            // textBoxServer
            // 
            this.textBoxServer.Border.Class = StringResources.GetString(184519);
            this.textBoxServer.Border.CornerType = eCornerType.Square;
            this.textBoxServer.CharacterCasing = CharacterCasing.Upper;
            this.textBoxServer.Location = new Point(10, 36);
            this.textBoxServer.MaxLength = 100;
            this.textBoxServer.Name = StringResources.GetString(293032);
            this.textBoxServer.PreventEnterBeep = true;
            this.textBoxServer.Size = new Size(354, 22);
            this.textBoxServer.TabIndex = 1;
            // 
            // labelX8
            // 
            this.labelX8.AutoSize = true;
            this.labelX8.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX8.Font = new Font(StringResources.GetString(132906), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelX8.Location = new Point(10, 10);
            this.labelX8.Name = StringResources.GetString(133529);
            this.labelX8.Size = new Size(200, 20);
            this.labelX8.TabIndex = 0;
            this.labelX8.Text = StringResources.GetString(293071);
            this.labelX8.TextAlignment = StringAlignment.Near;
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX9.Font = new Font(StringResources.GetString(132906), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelX9.Location = new Point(10, 110);
            this.labelX9.Name = StringResources.GetString(133475);
            this.labelX9.Size = new Size(354, 40);
            this.labelX9.TabIndex = 5;
            this.labelX9.Text = StringResources.GetString(293096);
            this.labelX9.TextAlignment = StringAlignment.Near;
            // 
            // labelX10
            // 
            this.labelX10.AutoSize = true;
            this.labelX10.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX10.Font = new Font(StringResources.GetString(132906), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelX10.Location = new Point(10, 155);
            this.labelX10.Name = StringResources.GetString(133433);
            this.labelX10.Size = new Size(200, 15);
            this.labelX10.TabIndex = 6;
            this.labelX10.Text = StringResources.GetString(293153);
            this.labelX10.TextAlignment = StringAlignment.Near;
            // 
            // bw
            // 
            this.bw.WorkerSupportsCancellation = true;
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BW_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BW_RunWorkerCompleted);
            // 
            // DBWaiting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 260);
            this.ControlBox = false;
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.circularProgress1);
            this.Controls.Add(this.listBoxServers);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject(StringResources.GetString(133569))));
            this.Name = StringResources.GetString(293204);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringResources.GetString(293223);
            this.Load += new System.EventHandler(this.DBWaiting_Load);
            this.Shown += new System.EventHandler(this.DBWaiting_Shown);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
