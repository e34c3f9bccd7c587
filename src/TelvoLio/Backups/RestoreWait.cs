/*
 * Shows a wait dialog while a backup or restore runs elsewhere, passing the chosen file and
 * reading the outcome through stored settings in dal_Data. On Load, f_ActivateApp sets
 * IsEnterprise. timer2 runs from construction: it animates dots and, when Initiate is set, hands
 * BackupFile off on one tick and starts timer3. timer3 polls a stored result until it finds a
 * final value or xCounter runs out, then reveals btnCopy, which closes the form. The public fields
 * are read from Shown onward, so callers set them before showing the dialog.
 */
using DevComponents.DotNetBar;
using Singletons;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;

namespace TelvoLio.Backups
{
    public class RestoreWait : Form
    {
        /// <summary>
        /// Counts timer2 ticks while Initiate is set. It starts at zero, and the hand-off runs only
        /// on the tick where it equals the trigger value.
        /// </summary>
        private int nRetries;

        /// <summary>
        /// Poll budget for f_CheckResult. A pending or unrecognised result spends one step, and the
        /// wait ends once it falls to the threshold.
        /// </summary>
        private int xCounter = IntConstants.GetFlag(68824);

        /// <summary>
        /// Custom command code sent to the service, used only in the enterprise restore path.
        /// </summary>
        public int ServiceCommand;

        /// <summary>
        /// Every read and write of the shared settings goes through this instance.
        /// </summary>
        private DataAccess dal_Data = new DataAccess();

        /// <summary>
        /// When empty, "RestoreFile" is never written and no service command is sent.
        /// </summary>
        public string BackupFile = string.Empty;

        /// <summary>
        /// Only compared against "Backup"; any other value, empty included, counts as a restore.
        /// </summary>
        public string Mode = string.Empty;

        private bool IsEnterprise;

        /// <summary>
        /// When set, this dialog starts the work; when clear, it only watches for a result.
        /// </summary>
        public bool Initiate;

        private IContainer components;

        private SplitContainer splitContainer1;

        private PictureBox Arrow1;

        private PictureBox Arrow2;

        private PictureBox Arrow3;

        private Label lblProgress;

        private LabelX lxMessage;

        private System.Windows.Forms.Timer timer2;

        private System.Windows.Forms.Timer timer3;

        private Button btnCopy;

        public RestoreWait()
        {
            InitializeComponent();
            UIData.FormColor(this, UIData.FormColor(this));
            // The dots animate from construction on, before Shown decides whether polling starts.
            this.timer2.Enabled = true;
        }

        /// <summary>
        /// Chooses IsEnterprise from a stored machine value compared against the local machine name
        /// and fixed names.
        /// </summary>
        private void f_ActivateApp(object sender, EventArgs e)
        {
            string str1 = this.dal_Data.GetSettingByName(StringResources.GetString(110463));
            // Only a stored value that differs from all three candidates takes the first branch; a
            // match with any of them takes the second.
            if (str1 != StringResources.GetString(287361) && str1 != string.Concat(Environment.MachineName, StringResources.GetString(287402)) && str1 != StringResources.GetString(287421))
            {
                this.IsEnterprise = IntConstants.GetFlag(68448) != 0;
                return;
            }
            this.IsEnterprise = IntConstants.GetFlag(68452) != 0;
        }

        /// <summary>
        /// With Initiate set, the pending result is written on Shown so a stale earlier value is
        /// not read as this run's outcome. Otherwise only polling starts.
        /// </summary>
        private void f_OnInitTimer(object sender, EventArgs e)
        {
            if (this.Initiate)
            {
                // This is the same value f_CheckResult treats as pending. Polling is not started
                // here; it starts at the hand-off in f_TimeToCopy.
                this.dal_Data.UpdateSetting(StringResources.GetString(287458), StringResources.GetString(287475));
                return;
            }
            // Polling starts at once, and f_TimeToCopy then only animates dots.
            this.timer3.Enabled = true;
        }

        /// <summary>
        /// Tick of timer2: grows the progress dots each tick and, once Initiate is set, advances
        /// nRetries toward the step that hands the backup file on.
        /// </summary>
        private void f_TimeToCopy(object sender, EventArgs e)
        {
            // When the dot string reaches the configured length it restarts at one dot, so the
            // label never grows without bound.
            if (this.lblProgress.Text.Length != IntConstants.GetFlag(68456))
            {
                Label label = this.lblProgress;
                label.Text = string.Concat(label.Text, ".");
            }
            else
            {
                this.lblProgress.Text = ".";
            }
            if (this.Initiate)
            {
                // Outside enterprise mode, or for a backup, the file is passed only through stored
                // settings; the service command path below is used only for an enterprise restore.
                if (!this.IsEnterprise || this.Mode == "Backup")
                {
                    // Ticks before the trigger value only step nRetries at the line below. The
                    // hand-off is therefore delayed by that many timer2 intervals.
                    if (this.nRetries == IntConstants.GetFlag(68460))
                    {
                        // An empty BackupFile leaves the stored "RestoreFile" value untouched, but
                        // polling still starts.
                        if (this.BackupFile != string.Empty)
                        {
                            this.dal_Data.UpdateSetting("RestoreFile", this.BackupFile);
                        }
                        this.timer3.Enabled = true;
                        // Stepping nRetries past the trigger value keeps the hand-off from
                        // repeating on later ticks.
                        this.nRetries = this.nRetries + IntConstants.GetFlag(68464);
                        return;
                    }
                    this.nRetries = this.nRetries + IntConstants.GetFlag(68468);
                    return;
                }
                if (this.nRetries == IntConstants.GetFlag(68472))
                {
                    if (this.BackupFile != string.Empty)
                    {
                        this.dal_Data.UpdateSetting("RestoreFile", this.BackupFile);
                        // The file is stored before the service is contacted, so it must be
                        // readable by the time the command runs.
                        ServiceController serviceController = FFLService.GetService();
                        // The service's machine is set from a stored string before Status is read,
                        // so the status query targets that machine.
                        serviceController.MachineName = StringResources.GetString(287535);
                        if (serviceController.Status == (ServiceControllerStatus)IntConstants.GetFlag(68476))
                        {
                            try
                            {
                                // If ExecuteCommand throws InvalidOperationException, timer3 is
                                // not started by this line; the one after the if block still
                                // starts it.
                                serviceController.ExecuteCommand(this.ServiceCommand);
                                this.timer3.Enabled = true;
                            }
                            catch (InvalidOperationException)
                            {
                            }
                        }
                        else
                        {
                            // When the service is not in the expected status, timer2 stops, the
                            // stored file is cleared and a canceled result is stored, so the next
                            // poll also sees the failure.
                            this.timer2.Enabled = false;
                            this.dal_Data.UpdateSetting("RestoreFile", string.Empty);
                            Sentry.CaptureMessage(StringResources.GetString(110824));
                            this.dal_Data.UpdateSetting(StringResources.GetString(287458), StringResources.GetString(287584));
                            this.lxMessage.Text = "Backup Canceled.";
                            this.lblProgress.Text = string.Empty;
                            this.btnCopy.Visible = IntConstants.GetFlag(68480) != 0;
                        }
                    }
                    // With an empty BackupFile this is the only effect of the hand-off: polling
                    // starts, and no setting or service is touched.
                    this.timer3.Enabled = true;
                    this.nRetries = this.nRetries + IntConstants.GetFlag(68484);
                    return;
                }
                // Ticks that are not the trigger only advance the counter toward it.
                this.nRetries = this.nRetries + IntConstants.GetFlag(68488);
            }
        }

        /// <summary>
        /// Tick of timer3: polls the stored result. A pending or unknown value spends one unit of
        /// xCounter; success or failure stops both timers and shows the Close button.
        /// </summary>
        private void f_CheckResult(object sender, EventArgs e)
        {
            // Read on every timer3 tick, so any process that writes this setting changes what the
            // next poll sees.
            string str1 = this.dal_Data.GetSettingByName(StringResources.GetString(287458));
            if (str1 == StringResources.GetString(287475))
            {
                Sentry.CaptureMessage(StringResources.GetString(287475));
                this.xCounter = this.xCounter - IntConstants.GetFlag(68492);
            }
            else if (str1 == StringResources.GetString(44161))
            {
                // Stopping both timers ends polling and the dot animation together; btnCopy, wired
                // to close the form, is then offered.
                this.timer3.Enabled = false;
                this.timer2.Enabled = false;
                Sentry.CaptureMessage(StringResources.GetString(44161));
                this.lxMessage.Text = StringResources.GetString(287620);
                this.lblProgress.Text = string.Empty;
                this.btnCopy.Visible = IntConstants.GetFlag(68496) != 0;
            }
            else if (str1 == StringResources.GetString(110824))
            {
                this.timer3.Enabled = false;
                this.timer2.Enabled = false;
                Sentry.CaptureMessage(StringResources.GetString(110824));
                this.lxMessage.Text = StringResources.GetString(287584);
                this.lblProgress.Text = string.Empty;
                this.btnCopy.Visible = IntConstants.GetFlag(68500) != 0;
            }
            else
            {
                // An unrecognised value costs the same as a pending one. The wait therefore lasts
                // about (start minus threshold) divided by the step, counted in timer3 intervals.
                this.xCounter = this.xCounter - IntConstants.GetFlag(68504);
            }
            // Countdown exhausted: treated as a failure, with the same message as an explicit
            // cancel. This check runs after every branch, including the success and failure ones.
            if (this.xCounter <= IntConstants.GetFlag(68508))
            {
                this.timer3.Enabled = false;
                this.timer2.Enabled = false;
                this.lxMessage.Text = StringResources.GetString(287584);
                this.lblProgress.Text = string.Empty;
                this.btnCopy.Visible = IntConstants.GetFlag(68512) != 0;
            }
        }

        /// <summary>
        /// Click handler of btnCopy, the only control shown once the wait ends.
        /// </summary>
        private void mnuClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Closing pokes the service; any failure is swallowed so the dialog always closes.
        /// </summary>
        private void onClose(object sender, FormClosingEventArgs e)
        {
            try
            {
                FFLService.PokeService(FFLService.GetService());
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Both timers were created inside components, so disposing it also stops them.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout values come from IntConstants and StringResources lookups. The handler wiring
        /// near the end links the Load, Shown, FormClosing and timer Tick events to the methods
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RestoreWait));
            this.splitContainer1 = new SplitContainer();
            this.Arrow2 = new PictureBox();
            this.lxMessage = new LabelX();
            this.btnCopy = new Button();
            this.Arrow3 = new PictureBox();
            this.Arrow1 = new PictureBox();
            this.lblProgress = new Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)this.Arrow2).BeginInit();
            ((ISupportInitialize)this.Arrow3).BeginInit();
            ((ISupportInitialize)this.Arrow1).BeginInit();
            this.SuspendLayout();
            this.splitContainer1.Dock = (DockStyle)IntConstants.GetFlag(68516);
            this.splitContainer1.FixedPanel = (FixedPanel)IntConstants.GetFlag(68520);
            this.splitContainer1.Location = new Point(IntConstants.GetFlag(68524), IntConstants.GetFlag(68528));
            this.splitContainer1.Name = StringResources.GetString(287635);
            this.splitContainer1.Orientation = (Orientation)IntConstants.GetFlag(68532);
            this.splitContainer1.Panel1.Controls.Add(this.Arrow2);
            this.splitContainer1.Panel2.BackColor = Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.lxMessage);
            this.splitContainer1.Panel2.Controls.Add(this.btnCopy);
            this.splitContainer1.Panel2.Controls.Add(this.Arrow3);
            this.splitContainer1.Panel2.Controls.Add(this.Arrow1);
            this.splitContainer1.Panel2.Controls.Add(this.lblProgress);
            this.splitContainer1.Size = new Size(IntConstants.GetFlag(68536), IntConstants.GetFlag(68540));
            this.splitContainer1.SplitterDistance = IntConstants.GetFlag(68544);
            this.splitContainer1.TabIndex = IntConstants.GetFlag(68548);
            this.splitContainer1.IsSplitterFixed = IntConstants.GetFlag(68552) != 0;
            this.Arrow2.Dock = (DockStyle)IntConstants.GetFlag(68556);
            this.Arrow2.Image = (Image)resources.GetObject(StringResources.GetString(133220));
            this.Arrow2.Location = new Point(IntConstants.GetFlag(68560), IntConstants.GetFlag(68564));
            this.Arrow2.Name = StringResources.GetString(133255);
            this.Arrow2.Size = new Size(IntConstants.GetFlag(68568), IntConstants.GetFlag(68572));
            this.Arrow2.TabIndex = IntConstants.GetFlag(68576);
            this.Arrow2.TabStop = IntConstants.GetFlag(68580) != 0;
            this.lxMessage.BackgroundStyle.CornerType = (eCornerType)IntConstants.GetFlag(68584);
            this.lxMessage.Font = new Font(StringResources.GetString(287666), IntConstants.GetSingle(68588), (FontStyle)IntConstants.GetFlag(68592), (GraphicsUnit)IntConstants.GetFlag(68596), (byte)IntConstants.GetFlag(68600));
            this.lxMessage.ForeColor = Color.Black;
            this.lxMessage.Location = new Point(IntConstants.GetFlag(68604), IntConstants.GetFlag(68608));
            this.lxMessage.Name = StringResources.GetString(287691);
            this.lxMessage.Size = new Size(IntConstants.GetFlag(68612), IntConstants.GetFlag(68616));
            this.lxMessage.TabIndex = IntConstants.GetFlag(68620);
            this.lxMessage.Text = StringResources.GetString(287704);
            this.lxMessage.TextAlignment = (StringAlignment)IntConstants.GetFlag(68624);
            this.btnCopy.Font = new Font(StringResources.GetString(132906), IntConstants.GetSingle(68628), (FontStyle)IntConstants.GetFlag(68632), (GraphicsUnit)IntConstants.GetFlag(68636), (byte)IntConstants.GetFlag(68640));
            this.btnCopy.Location = new Point(IntConstants.GetFlag(68644), IntConstants.GetFlag(68648));
            this.btnCopy.Name = StringResources.GetString(287727);
            this.btnCopy.Size = new Size(IntConstants.GetFlag(68652), IntConstants.GetFlag(68656));
            this.btnCopy.TabIndex = IntConstants.GetFlag(68660);
            this.btnCopy.Text = StringResources.GetString(184952);
            this.btnCopy.UseVisualStyleBackColor = IntConstants.GetFlag(68664) != 0;
            this.btnCopy.Visible = IntConstants.GetFlag(68668) != 0;
            this.btnCopy.Click += new EventHandler(this.mnuClose_Click);
            this.Arrow3.Image = (Image)resources.GetObject(StringResources.GetString(287742));
            this.Arrow3.Location = new Point(IntConstants.GetFlag(68672), IntConstants.GetFlag(68676));
            this.Arrow3.Name = StringResources.GetString(287777);
            this.Arrow3.Size = new Size(IntConstants.GetFlag(68680), IntConstants.GetFlag(68684));
            this.Arrow3.TabIndex = IntConstants.GetFlag(68688);
            this.Arrow3.TabStop = IntConstants.GetFlag(68692) != 0;
            this.Arrow1.Image = (Image)resources.GetObject(StringResources.GetString(133162));
            this.Arrow1.Location = new Point(IntConstants.GetFlag(68696), IntConstants.GetFlag(68700));
            this.Arrow1.Name = StringResources.GetString(133197);
            this.Arrow1.Size = new Size(IntConstants.GetFlag(68704), IntConstants.GetFlag(68708));
            this.Arrow1.TabIndex = IntConstants.GetFlag(68712);
            this.Arrow1.TabStop = IntConstants.GetFlag(68716) != 0;
            this.lblProgress.AutoSize = IntConstants.GetFlag(68720) != 0;
            this.lblProgress.BackColor = Color.Transparent;
            this.lblProgress.Font = new Font(StringResources.GetString(132906), IntConstants.GetSingle(68724), (FontStyle)IntConstants.GetFlag(68728), (GraphicsUnit)IntConstants.GetFlag(68732), (byte)IntConstants.GetFlag(68736));
            this.lblProgress.ForeColor = Color.Black;
            this.lblProgress.Location = new Point(IntConstants.GetFlag(68740), IntConstants.GetFlag(68744));
            this.lblProgress.Name = StringResources.GetString(132947);
            this.lblProgress.Size = new Size(IntConstants.GetFlag(68748), IntConstants.GetFlag(68752));
            this.lblProgress.TabIndex = IntConstants.GetFlag(68756);
            this.timer2.Interval = IntConstants.GetFlag(68760);
            this.timer2.Tick += new EventHandler(this.f_TimeToCopy);
            this.timer3.Interval = IntConstants.GetFlag(68764);
            this.timer3.Tick += new EventHandler(this.f_CheckResult);
            this.AutoScaleDimensions = new SizeF(IntConstants.GetSingle(68768), IntConstants.GetSingle(68772));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.GetFlag(68776);
            this.BackColor = Color.White;
            this.ClientSize = new Size(IntConstants.GetFlag(68780), IntConstants.GetFlag(68784));
            this.ControlBox = IntConstants.GetFlag(68788) != 0;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = (FormBorderStyle)IntConstants.GetFlag(68792);
            this.Name = StringResources.GetString(287800);
            this.ShowIcon = IntConstants.GetFlag(68796) != 0;
            this.ShowInTaskbar = IntConstants.GetFlag(68800) != 0;
            this.StartPosition = (FormStartPosition)IntConstants.GetFlag(68804);
            this.FormClosing += new FormClosingEventHandler(this.onClose);
            this.Load += new EventHandler(this.f_ActivateApp);
            this.Shown += new EventHandler(this.f_OnInitTimer);
            this.splitContainer1.Panel1.ResumeLayout(IntConstants.GetFlag(68808) != 0);
            this.splitContainer1.Panel2.ResumeLayout(IntConstants.GetFlag(68812) != 0);
            this.splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(IntConstants.GetFlag(68816) != 0);
            ((ISupportInitialize)this.Arrow2).EndInit();
            ((ISupportInitialize)this.Arrow3).EndInit();
            ((ISupportInitialize)this.Arrow1).EndInit();
            this.ResumeLayout(IntConstants.GetFlag(68820) != 0);
        }
    }
}
